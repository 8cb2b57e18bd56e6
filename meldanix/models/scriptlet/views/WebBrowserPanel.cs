/*
 * A FlowLayoutPanel with user painting and double buffering that can ignore scroll-thumb dragging
 * and that keeps exceptions from base message handling from escaping. The static ThumbScroll flag,
 * shared by every instance, decides whether thumb-drag scroll messages reach the base handler.
 */
namespace meldanix.models.scriptlet.views
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Security.Permissions;
    using meldanix.helpers.externalinterfaces;
    
    
    /// <summary>
    /// Summary description for WebBrowserPanel.
    /// </summary>
    public class WebBrowserPanel : FlowLayoutPanel
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(WebBrowserPanel));
        /// <summary>
        /// Windows horizontal and vertical scroll messages; the low word of WParam carries the
        /// scroll request code.
        /// </summary>
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;

        public static bool ThumbScroll = true;

        /// <summary>
        /// Initializes a new WebBrowserPanel
        /// </summary>
        public WebBrowserPanel()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

        }

        /// <summary>
        /// Initializes a new WebBrowserPanel
        /// </summary>
        /// <param name="container">IContainer that the WebBrowserPanel will be added to</param>
        public WebBrowserPanel(IContainer container)
        {
            container.Add((IComponent)this);

            SetStyle(
                ControlStyles.UserPaint
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.OptimizedDoubleBuffer,
                true);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {

            // Code 5 in the low word is SB_THUMBTRACK, sent while the thumb is dragged; for
            // example, WParam 0x00230005 masks to 5 and is dropped whenever ThumbScroll is false.
            if ((m.Msg == WM_HSCROLL) || (m.Msg == WM_VSCROLL))
            {
                //If we're dragging the thumb and thumb scrolling is off, quit
                if ((((int)m.WParam) & 0xFFFF) == 5 && !ThumbScroll)
                {
                    return;
                }
            }
            try
            {
                // Any exception from base handling is logged as fatal and swallowed, and the
                // method returns normally.
                base.WndProc(ref m);
            }
            catch (System.Exception e)
            {
                LOG.Fatal("A known Microsoft .Net error: " + e.Message + e.Source + e.StackTrace);
            }
        }
    }
}
