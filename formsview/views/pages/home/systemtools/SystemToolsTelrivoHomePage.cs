/*
 * Builds a home page with a summary strip on top and a rounded panel below that holds two
 * scriptlet web views, one for status buttons and one for message containers. The constructor runs
 * the designer setup first and then three Init steps. The scriptlet step asks the shared loader to
 * load the Telrivo category, fills both views in the load callback, and then registers handlers
 * for new critical-update, offer and popup manifests. The offer and critical-update handlers
 * re-read a loaded category, show each item, and queue JavaScript that writes a count into the
 * matching message container. Painting goes through a cached bitmap that is dropped whenever the
 * size changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.views;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using meldanix.controllers;
using meldanix.controllers.telrivo;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.carecenter;
using meldanix.helpers.javascript;

namespace formsview.views.pages.home.systemtools
{
    internal partial class SystemToolsTelrivoHomePage : UserControl
    {
        #region fields

        /// <summary>
        /// Built with a callback that turns main navigation on, and given the "AllScriptlets"
        /// requirement only while health or security action items are still incomplete.
        /// </summary>
        private RequirementHandler buttonEnabler_;
        private ScriptletContainer buttonScripletContainer;
        private ScriptletContainer messageScripletContainer;
        /// <summary>
        /// Off-screen image sized to the client area; it is null until the first paint and is reset
        /// to null on every size change.
        /// </summary>
        private Bitmap _backBuffer;
        #endregion
        public SystemToolsTelrivoHomePage()
        {
            // UserPaint together with AllPaintingInWmPaint routes all drawing through OnPaint,
            // which this class overrides to draw via its own back buffer.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // InitializeComponent must run first: the Init methods below use systemSummaryPanel
            // and panelTelrivoMain, which it creates.
            this.InitializeComponent();
            this.BackColor = Color.Transparent;
            InitButtonEnabler();
            InitSystemSummaryPanel();
            InitScriptletPanel();
        }
        #region UserControl
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region EnableButtons
        private void InitButtonEnabler()
        {
            // The callback only enables navigation in the main controller; the handler decides
            // when it runs.
            buttonEnabler_ = new RequirementHandler(() =>
            {
                MainController.Instance.EnableNavigation(true);
            });

            var loader = MainController.Instance.ScriptletLoader;

            // If either category is incomplete, the requirement is added; if both are complete,
            // nothing is added.
            if (!loader.IsCategoryComplete(Category.HealthActionItem) ||
                !loader.IsCategoryComplete(Category.SecurityActionItem))
            {
                buttonEnabler_.Add("AllScriptlets");
            }
        }
        #endregion
        #region ScriptletPanel

        private void InitScriptletPanel()
        {
            //Init panel
            panelTelrivoMain.BackgroundColor = Color.FromArgb(215, 215, 215);
            // Combining all four flags rounds every corner of the panel.
            panelTelrivoMain.Curve = CurvedContainerPanel.CurveType.LowerLeft | CurvedContainerPanel.CurveType.UpperLeft |
                                     CurvedContainerPanel.CurveType.LowerRight | CurvedContainerPanel.CurveType.UpperRight;

            //hook up containers
            buttonScripletContainer = new ScriptletContainer("SystemToolsTelrivoHomePageButtons", "TelrivoDisplay", DisplayStyle.StatusButton, false);
            messageScripletContainer = new ScriptletContainer("SystemToolsTelrivoHomePageMessages", "MessageDisplay");

            //hook up controls
            panelTelrivoMain.Controls.Add(buttonScripletContainer.WebBrowser.GetControl());
            panelTelrivoMain.Controls.Add(messageScripletContainer.WebBrowser.GetControl());

            //set up control spacing
            buttonScripletContainer.WebBrowser.Location = new Point(5, 5);
            // With the designer's 874x465 panel, the button view is 864x180 at (5,5), leaving 5
            // pixels on each side; it widens with the panel but keeps its height.
            buttonScripletContainer.WebBrowser.Size = new Size(panelTelrivoMain.Width - 10, 180);
            buttonScripletContainer.WebBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            messageScripletContainer.WebBrowser.Location = new Point(5, 240);
            // Height is 465 - 242 = 223, so the view spans y 240 to 463; anchored to the bottom
            // but not the top, it keeps that height and follows the panel's bottom edge.
            messageScripletContainer.WebBrowser.Size = new Size(panelTelrivoMain.Width - 10, panelTelrivoMain.Height - 242);
            messageScripletContainer.WebBrowser.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            //load the scriptlet loader
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Telrivo, scripts =>
            {
                // Runs once the Telrivo category has loaded. Any named scriptlet the loader lacks
                // is skipped. The last argument becomes the scriptlet's "display-tooltip" value.
                DisplaySpecificScriptlet(buttonScripletContainer.DisplayScriptlet, "SystemHealthButton", "false");
                DisplaySpecificScriptlet(buttonScripletContainer.DisplayScriptlet, "SystemSecurityButton", "false");
                DisplaySpecificScriptlet(messageScripletContainer.DisplayMessageContainer, "AlertsMessageContainer", "true");
                DisplaySpecificScriptlet(messageScripletContainer.DisplayMessageContainer, "DiscoveryMessageContainer", "true");
                DisplaySpecificScriptlet(messageScripletContainer.DisplayScriptlet, "SupportMessageContainer", "false");
                return null;
            });

            // Registered after the load request. Each handler receives a file location and reads
            // its items back from the loader.
            MainController.Instance.TelrivoController.CriticalUpdateEvent.RegisterNewManifestAvailable(NewCriticalMessagesAvailable);
            MainController.Instance.TelrivoController.OfferEvent.RegisterNewManifestAvailable(NewOffersAvailable);
            MainController.Instance.TelrivoController.PopupEvent.RegisterNewManifestAvailable(NewPopupsAvailable);
        }

        private void NewOffersAvailable(string fileLocation)
        {
            // Offers come from the loader's Offer category as it stands when this runs.
            var newCriticalMessages = MainController.Instance.ScriptletLoader.GetLoadedCategory(Category.Offer);

            foreach (var s in newCriticalMessages)
            {
                // The style is set before display so the container renders the item as an offer
                // preview.
                s.Scriptlet.Style = DisplayStyle.OfferPreview;
                messageScripletContainer.DisplayOfferPreview(s);
            }

            if (newCriticalMessages.Count > 0)
            {
                // With 3 offers this queues meldanix.UpdateDivTag('DiscoveryMessageContainer',
                // 'messagecontainer-number', '3'); with none, nothing is queued and the shown
                // count stays as it was.
                String s = "meldanix.UpdateDivTag('DiscoveryMessageContainer', 'messagecontainer-number', '" + newCriticalMessages.Count + "');";
                messageScripletContainer.JavaScriptQueue.AddJavaScript(s);
            }
        }

        private void NewPopupsAvailable(string fileLocation)
        {
        }

        private void NewCriticalMessagesAvailable(string fileLocation)
        {
            // Follows the same flow as the offer handler, but over the Message category with
            // MessagePreview style and plain DisplayScriptlet, and it writes the count into
            // AlertsMessageContainer.
            var newCriticalMessages = MainController.Instance.ScriptletLoader.GetLoadedCategory(Category.Message);

            foreach (var s in newCriticalMessages)
            {
                s.Scriptlet.Style = DisplayStyle.MessagePreview;
                messageScripletContainer.DisplayScriptlet(s);
            }

            if (newCriticalMessages.Count > 0)
            {
                String s = "meldanix.UpdateDivTag('AlertsMessageContainer', 'messagecontainer-number', '" + newCriticalMessages.Count + "');";
                messageScripletContainer.JavaScriptQueue.AddJavaScript(s);
            }
        }

        //strongly worded function delegate intentionally here so that we won't accidentally call the wrong one

        private delegate void DisplayScriptletDelegate(ViewableScriptlet s);

        /// <summary>
        /// Looks the scriptlet up by name. It stores the tooltip flag on the scriptlet, converts it
        /// to a viewable form, and hands it to whichever container method the caller chose.
        /// </summary>
        private void DisplaySpecificScriptlet(DisplayScriptletDelegate DisplayFunc, string name, string displayTooltip)
        {
            Scriptlet s = MainController.Instance.ScriptletLoader.GetLoadedScriptlet(name);
            if (s != null)
            {
                s.setValue("display-tooltip", displayTooltip);
                DisplayFunc(ViewableScriptlet.CompleteScriptletConversion(s));
            }
        }
        #endregion
        #region SummaryPanel

        private void InitSystemSummaryPanel()
        {
            var scsummary = new SystemSummaryTable();
            scsummary.Dock = DockStyle.Fill;
            scsummary.Margin = new Padding(0);
            scsummary.ShowSerial = false;
            scsummary.ShowWarranty = false;
            // The background image is fetched by name and stretched across the strip; the summary
            // table docked inside fills it, with serial and warranty hidden.
            this.systemSummaryPanel.BackgroundImage = ImageManagerBase<Image, ImageManagerFactory>.GetImage("systemtools\\sys_info_breadcrumb_container");
            this.systemSummaryPanel.BackgroundImageLayout = ImageLayout.Stretch;
            systemSummaryPanel.Controls.Add(scsummary);
        }

        #endregion

        /// <summary>
        /// Creates the buffer at the current client size if it is missing. It paints the background
        /// and base content into the buffer, disposes the bitmap Graphics, and then copies the
        /// finished image to the screen in one draw.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_backBuffer == null)
            {
                _backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            }
            Graphics graphics = Graphics.FromImage(_backBuffer);
            PaintEventArgs bufferArgs = new PaintEventArgs(graphics, this.ClientRectangle);
            // Calls the base background painter directly, bypassing this class's empty override,
            // so the background lands in the buffer.
            base.OnPaintBackground(bufferArgs);
            base.OnPaint(bufferArgs);
            graphics.Dispose();
            e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }
        /// <summary>
        /// Left empty so the background is not painted separately on screen; OnPaint paints it into
        /// the buffer instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Clearing the buffer makes the next OnPaint allocate one that matches the new client
            // size.
            if (_backBuffer != null)
            {
                _backBuffer.Dispose();
                _backBuffer = null;
            }
            base.OnSizeChanged(e);
        }

    }

}
