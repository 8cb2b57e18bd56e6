using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace formsview.views.pages.sysinfo.treeview
{
    /// <summary>
    /// Gives a page and all its controls the system's colours while Windows' high contrast is on,
    /// and puts back the colours they had before when it is off again.
    /// </summary>
    public class HighContrastManager
    {
        private readonly Dictionary<Control, Color[]> ownColors_ = new Dictionary<Control, Color[]>();

        public void DisplayColorScheme( Control page )
        {
            if ( System.Windows.Forms.SystemInformation.HighContrast )
            {
                UseSystemColors( page );
                return;
            }
            foreach ( KeyValuePair<Control, Color[]> colors in ownColors_ )
            {
                colors.Key.BackColor = colors.Value[0];
                colors.Key.ForeColor = colors.Value[1];
            }
            ownColors_.Clear();
        }

        private void UseSystemColors( Control control )
        {
            if ( !ownColors_.ContainsKey( control ) )
            {
                ownColors_.Add( control, new[] { control.BackColor, control.ForeColor } );
            }
            control.BackColor = SystemColors.Control;
            control.ForeColor = SystemColors.ControlText;
            foreach ( Control child in control.Controls )
            {
                UseSystemColors( child );
            }
        }
    }
}
