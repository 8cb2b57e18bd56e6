/*
 * Adapts an IWebBrowser to BrowserInterface by reporting the wrapped control's current size as
 * width and height, with both HDPI scaling factors fixed at 1.0.
 */
namespace meldanix.models.scriptlet.views
{
    using System.Windows.Forms;

    using meldanix.views.custom.controls;


    public class FormsWebBrowser : BrowserInterface
    {
        private IWebBrowser browser_;

        public FormsWebBrowser(IWebBrowser browser)
        {
            browser_ = browser;
        }


        /// <summary>
        /// Read on every access, so the value follows later resizes of the wrapped browser.
        /// </summary>
        int BrowserInterface.Width { get { return browser_.Size.Width; } }
        int BrowserInterface.Height { get { return browser_.Size.Height; } }
        double BrowserInterface.HDPIHorizontalScaling { get { return 1.0; } }
        double BrowserInterface.HDPIVerticalScaling { get { return 1.0; } }
    }
}
