using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using meldanix.views.custom.controls;

namespace formsview.views.pages.sysinfo.webbrowsercontent
{
    /// <summary>
    /// Shows a system-information page as HTML in a web browser: a heading per section, and per
    /// device its name and a table of its properties (a child property indented under its
    /// parent), which toggleExpanders hides or shows for all devices. The page is shown again each
    /// time an iteration into SysinfoPageHandler completes.
    /// </summary>
    public class WebBrowserSysinfoControl : UserControl
    {
        private class Property
        {
            public int Level;
            public string Key, Value;
        }

        private class Device
        {
            public string Name;
            public List<Property> Properties = new List<Property>();
        }

        private class Section
        {
            public string Title;
            public List<Device> Devices = new List<Device>();
        }

        /// <summary>
        /// Collects an iteration into the next page, which replaces the shown one when the
        /// iteration completes.
        /// </summary>
        private class Handler : ISysinfoPageHandler
        {
            private readonly WebBrowserSysinfoControl control_;
            private List<Section> page_ = new List<Section>();
            private int level_;

            public Handler( WebBrowserSysinfoControl control )
            {
                control_ = control;
            }

            public void HandleSection( string title, string imageName, string trackName )
            {
                HandleSection( title, imageName );
            }

            public void HandleSection( string title, string imageName )
            {
                page_.Add( new Section { Title = title } );
            }

            public void EndSection()
            {
            }

            public void HandleDevice( string title )
            {
                page_[page_.Count - 1].Devices.Add( new Device { Name = title } );
            }

            public void EndDevice()
            {
            }

            public void HandleProperty( string key, string value )
            {
                List<Device> devices = page_[page_.Count - 1].Devices;
                devices[devices.Count - 1].Properties.Add( new Property { Level = level_, Key = key, Value = value } );
                level_++;
            }

            public void EndProperty()
            {
                level_--;
            }

            public void IterationCompleted()
            {
                control_.page_ = page_;
                page_ = new List<Section>();
                control_.ShowPage();
            }
        }

        private readonly IWebBrowser browser_ = WebBrowserAdapaterFactory.CreateInstance();
        private readonly Handler handler_;
        private List<Section> page_ = new List<Section>();
        private bool expanded_ = true;

        public WebBrowserSysinfoControl()
        {
            handler_ = new Handler( this );
            browser_.Dock = DockStyle.Fill;
            browser_.ScriptErrorsSuppressed = true;
            browser_.IsWebBrowserContextMenuEnabled = false;
            browser_.AllowWebBrowserDrop = false;
            Controls.Add( browser_.GetControl() );
        }

        public ISysinfoPageHandler SysinfoPageHandler
        {
            get { return handler_; }
        }

        /// <summary>
        /// The page as HTML: as it is shown (asShown), where the devices' properties are hidden
        /// while collapsed, or with every device's properties, to save or print.
        /// </summary>
        public string GetHTML( bool asShown )
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine( "<html>" );
            html.AppendLine( "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">" );
            html.AppendLine( "<title>" + Encode( MeldanixLocalization.GetString( "systemInformation" ) ) + "</title></head>" );
            html.AppendLine( "<body style=\"font-family: sans-serif; direction: " + ( MeldanixLocalization.IsRTLLanguage ? "rtl" : "ltr" ) + ";\">" );
            foreach ( Section section in page_ )
            {
                html.AppendLine( "<h2>" + Encode( section.Title ) + "</h2>" );
                foreach ( Device device in section.Devices )
                {
                    html.AppendLine( "<h3>" + Encode( device.Name ) + "</h3>" );
                    html.AppendLine( "<table" + ( asShown && !expanded_ ? " style=\"display:none\"" : "" ) + ">" );
                    foreach ( Property property in device.Properties )
                    {
                        html.AppendLine( "<tr><td style=\"padding-left: " + ( 1 + property.Level ) + "em;\"><b>" + Encode( property.Key ) + "</b>:</td><td>" + Encode( property.Value ) + "</td></tr>" );
                    }
                    html.AppendLine( "</table>" );
                }
            }
            html.AppendLine( "</body>" );
            html.AppendLine( "</html>" );
            return html.ToString();
        }

        /// <summary>
        /// Shows (true) or hides the properties of every device.
        /// </summary>
        public void toggleExpanders( bool expand )
        {
            expanded_ = expand;
            ShowPage();
        }

        /// <summary>
        /// Prints the page through the browser's print dialog.
        /// </summary>
        public void Print()
        {
            browser_.ShowPrintDialog();
        }

        private void ShowPage()
        {
            browser_.DocumentText = GetHTML( true );
        }

        private static string Encode( string text )
        {
            return WebUtility.HtmlEncode( text ?? "" );
        }
    }
}
