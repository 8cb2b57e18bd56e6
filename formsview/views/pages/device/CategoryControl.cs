/*
 * Shows one category node as a clickable tile with an icon, a title and a link that opens the
 * confirmation page for the node's script. The constructor fills the tile from the node and throws
 * for nodes without their own script, so every tile that gets built carries a script. Clicking the
 * icon or the link goes through clickAction. Hovering any of the three child controls grows the
 * icon, and leaving shrinks it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.views.custom.utilities;
using meldanix.views.pages.device;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using meldanix.models.device;
using meldanix.models.script.conditionalscripts;
using meldanix.controllers.actions.utility;
using meldanix.views.custom.controls;
using meldanix.views.page;
using System.Drawing.Drawing2D;
using meldanix.views.custom;
using PelviMex.Actions;

namespace formsview.views.pages.device
{
	internal partial class CategoryControl : UserControl, IDevicePageControl
	{
		/// <summary>
		/// The node is read again on every click, so later changes to its script or description
		/// affect what is shown next.
		/// </summary>
		private CategoryNode categoryNode;

        public CategoryControl(CategoryNode categoryNode)
        {
            InitializeComponent();
            this.deviceType.SmartFont = new SmartFont(SmartFontStyle.Title);
           
            this.categoryNode = categoryNode;
            this.Name = categoryNode.name();

            this.deviceType.Text = categoryNode.name();
            
            this.categoryImage.Image = ImageManager.GetImage48(categoryNode.icon());

            // Only nodes with their own script get a tile. The information link is hidden because
            // a category has no device details to show.
            if (categoryNode.hasExplicitScript())
            {
                this.runTestLink.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTest");
                this.deviceInformationLink.Visible = false;
            }
            else
            {
                throw new ApplicationException("Sub-categories are not supported");
            }
        }

        private void clickAction()
        {
            if (categoryNode.hasExplicitScript())
            {
                // When the script has no description, the node's description is copied onto the
                // script and the script itself is passed on. Otherwise that description is used as
                // a key into the specification cache, and the specification found there is passed
                // instead.
                if (categoryNode.script().description() == "")
                {
                    asapi.Script scriptToExecute = categoryNode.script();
					scriptToExecute.setDescription(categoryNode.description());
					MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(scriptToExecute, null, categoryNode));
                }
                else
                {
                    ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByKey(categoryNode.script().description());
                    MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(spec, null, categoryNode));
                }
            }
            else
            {
                MainController.Instance.ActionManager.Execute(new ShowDevicePage(categoryNode));
            }
        }

        private void runTestLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            clickAction();
		}

        private void deviceInformationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
        }

        private void categoryImage_Click(object sender, EventArgs e)
        {
            this.clickAction();
        }

        private void DeviceControl_MouseEnter(object sender, EventArgs e)
        {
            this.categoryImage.StartGrow();
        }

        private void DeviceControl_MouseLeave(object sender, EventArgs e)
        {
            this.categoryImage.StartShrink();
        }
	}
}
