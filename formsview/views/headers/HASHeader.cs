using System.Windows.Forms;
using meldanix.models.properties;

namespace formsview.views.headers
{
    /// <summary>
    /// The header of the help-and-support and system-information starts (-helpandsupport, -fh,
    /// -systeminformation): the program's title.
    /// </summary>
    internal class HASHeader : UserControl
    {
        public HASHeader()
        {
            Label title = new Label();
            title.Text = MeldanixLocalization.GetString( "title" );
            title.AutoSize = true;
            Controls.Add( title );
            Height = title.PreferredHeight + Padding.Vertical;
        }
    }
}
