/*
 * Draws a message's summary icon and chooses which system health image scriptlet messages use.
 * HomePageSummaryItemIcon is a transparent square control that paints the message's background
 * image and then, if it resolves, the overlay image in the same box. SetSystemHealthImage is
 * static and does not depend on any icon instance.
 */
namespace formsview.views.pages.home.lttlite
{
    using meldanix.helpers.externalinterfaces;
    using meldanix.models.messages;
    using meldanix.models.properties;
    using System.Drawing;
    using System.Windows.Forms;
    using asapi;

    internal class HomePageSummaryItemIcon : Control
    {
        private ISummarizableMessage message_;

        /// <summary>
        /// Side length of the drawn image. The constructor also uses it for the control's width and
        /// height.
        /// </summary>
        public int ImageSize = 22;

        public HomePageSummaryItemIcon(ISummarizableMessage message)
        {
            this.message_ = message;

            this.Size = new Size(ImageSize, ImageSize);
            this.Margin = new Padding(0);
            
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = ImageManager.GetImage(message_.SummaryBackgroundImage);
            // The image sits at the left edge and is centred vertically. For example, a control 30
            // high gives a top of (30 - 22) / 2 = 4.
            Rectangle rect = new Rectangle(0, (this.Height - this.ImageSize) / 2, this.ImageSize, this.ImageSize);
            e.Graphics.DrawImage(image, rect);

            Image overlay = ImageManager.GetImage(message_.SummaryOverlayImage);
            
            // The overlay is optional and is drawn over the background in the same rectangle.
            if (overlay != null)
            {
                e.Graphics.DrawImage(overlay, rect);
            }
        }

        public static void SetSystemHealthImage()
        {
            // Does nothing once an image is already set. Otherwise a chassis type of exactly
            // "Laptop" selects the notebook image, and any other value, or no property at all,
            // selects the desktop image.
            if (!ScriptletMessage.IsSystemHealthImageSet)
            {
                DeviceProperty chassisType = asapi.asapicsharp.findDeviceProperty(asapi.DeviceCapability.Chassis(), "ChassisType");

                if (chassisType != null && chassisType.value().toString() == "Laptop")
                {
                    ScriptletMessage.SystemHealthImage = @"ltt\system_health_notebook_small_msgs";
                }
                else
                {
                    ScriptletMessage.SystemHealthImage = @"ltt\system_health_desktop_small_msgs";
                }
            }
        }
    }
}
