/*
 * ToString builds the document afresh on each call by a depth-first walk from the engine's root
 * device. Each device becomes a bold item holding a nested list of its properties, then its child
 * devices, which come from DetailedSysinfoTreeControl.Children so both views list them in the same
 * order. Every text from the engine or the localization is HTML-encoded, and the body's direction
 * follows the UI language. Without a root device the body stays empty.
 */
using System.Net;
using System.Text;
using asapi;
using meldanix.models.properties;

namespace formsview.views.pages.sysinfo.treeview
{
    /// <summary>
    /// The engine's whole device tree as an HTML page, as DetailedSysinfoTreeControl shows it: a
    /// nested list of the devices, each with its properties and then its child devices.
    /// </summary>
    public class CompleteSysinfoHTML
    {
        public override string ToString()
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine( "<html>" );
            html.AppendLine( "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">" );
            html.AppendLine( "<title>" + WebUtility.HtmlEncode( MeldanixLocalization.GetString( "SystemInformation.DetailedSystemInformation" ) ) + "</title></head>" );
            html.AppendLine( "<body style=\"font-family: sans-serif; direction: " + ( MeldanixLocalization.IsRTLLanguage ? "rtl" : "ltr" ) + ";\">" );
            Device root = asapicsharp.rootDevice();
            if ( root != null )
            {
                html.AppendLine( "<ul>" );
                AppendDevice( html, root );
                html.AppendLine( "</ul>" );
            }
            html.AppendLine( "</body>" );
            html.AppendLine( "</html>" );
            return html.ToString();
        }

        private static void AppendDevice( StringBuilder html, Device device )
        {
            html.AppendLine( "<li><b>" + WebUtility.HtmlEncode( device.toString() ) + "</b><ul>" );
            // The property loop ends before Children is called, and Children gathers the whole
            // list before any child is recursed into, so each walk over a device ends before
            // another starts.
            for ( DeviceProperty p = device.firstProperty( PropertyCategory.ALL() ); p != null; p = device.nextProperty() )
            {
                AppendProperty( html, p );
            }
            foreach ( Device child in DetailedSysinfoTreeControl.Children( device ) )
            {
                AppendDevice( html, child );
            }
            html.AppendLine( "</ul></li>" );
        }

        private static void AppendProperty( StringBuilder html, DeviceProperty p )
        {
            html.Append( "<li>" + WebUtility.HtmlEncode( p.localizedName() ) + ": " + WebUtility.HtmlEncode( p.value().toString() ) );
            // A nested list is written only for a property that has child properties, so leaves
            // get no empty <ul>.
            if ( p.childPropertyCount() > 0 )
            {
                html.Append( "<ul>" );
                for ( int i = 0; i < (int)p.childPropertyCount(); i++ )
                {
                    AppendProperty( html, p.childProperty( i ) );
                }
                html.Append( "</ul>" );
            }
            html.AppendLine( "</li>" );
        }
    }
}
