/*
 * Shows a fixed-size footer whose only content is a logo image, loaded from the image manager
 * after designer setup into a picture box anchored bottom-right.
 */
using System.Drawing;
using System.Windows.Forms;

using meldanix.views.custom.controls;
using meldanix.models.properties;

using meldanix.controllers.actions.utility;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;

namespace formsview.views.footers.systemtools
{
    internal partial class SystemToolsFooter : UserControl
    {

        #region Constructors

        public SystemToolsFooter()
        {
            InitializeComponent();
            this.pictureBox1.Image = ImageManager.GetImage("powered_by_logo");
        }

        #endregion


    }
}
