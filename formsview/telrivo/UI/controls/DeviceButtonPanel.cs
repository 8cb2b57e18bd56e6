/*
 * Builds a panel listing the devices and scripted subcategories under one category node, each
 * shown as a TelrivoDeviceRow in a table layout beneath a localized title. Category must be set
 * before PopulateDevicesUnderCategory is called, and each call rebuilds the panel's contents from
 * scratch. CategoryItemClicked turns a link's Tag into a ShowDevicePage action run through the
 * main controller.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using asapi;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.views.custom.controls;

#endregion

namespace formsview.telrivo.UI.controls
{
	internal class DeviceButtonPanel : ButtonChildPanel
	{
		private List<string> capabilities = new List<string>();
		private CategoryNode m_categoryNode;
		private IContainer components;

		public DeviceButtonPanel()
		{
			InitializeComponent();

			Panel.BackColor = System.Drawing.Color.White;
			// The panel starts collapsed, and PopulateDevicesUnderCategory collapses it again each
			// time.
			Expand( false );
		}
		#region Properties

		public CategoryNode Category
		{
			get { return m_categoryNode; }
			set { m_categoryNode = value; }
		}

		#endregion

		public void PopulateDevicesUnderCategory()
		{
			Expand( false );
			// Clearing first keeps repeated calls from stacking old rows under the new ones.
			Panel.Controls.Clear();

			DoubleBufferedTableLayoutPanel layoutPanel = new DoubleBufferedTableLayoutPanel();
			layoutPanel.AutoSize = true;
			layoutPanel.Dock = DockStyle.Fill;

			SmartLabel optionTitle = new SmartLabel();
			optionTitle.Text = meldanix.models.properties.MeldanixLocalization.GetString( "AbstractDevicePage.chooseADevice" );
			optionTitle.AutoSize = true;
			optionTitle.Padding = new Padding( 10 );
			layoutPanel.Controls.Add( optionTitle );

			foreach ( ICategoryNode catNode in CategorizerUtility.GetListOfTopLevelNodes( m_categoryNode ) )
			{
				if ( catNode is DeviceNode )
				{
					DeviceNode deviceNode = catNode as DeviceNode;
					// A device is listed only when it has a first test and its type's localized
					// description is not in capabilities.
					if ( deviceNode.device().firstTest() != null && !capabilities.Contains( deviceNode.device().deviceType().localizedDescription() ) )
					{
						TelrivoDeviceRow row = new TelrivoDeviceRow( deviceNode.device(), deviceNode.script(),
						                                             m_categoryNode );
						row.AutoSize = true;
						row.Margin = new Padding( 10, 0, 0, 8 );
						layoutPanel.Controls.Add( row );
						// Each row gets its own AutoSize row style so the table sizes to its rows.
						layoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.AutoSize ) );
					}
				}
				else if ( catNode is CategoryNode )
				{
					CategoryNode catNodeNext = catNode as CategoryNode;
					// A category child is listed only when it has an explicit script.
					if ( catNodeNext.hasExplicitScript() )
					{
						TelrivoDeviceRow row = new TelrivoDeviceRow( catNodeNext, m_categoryNode );
						row.Margin = new Padding( 10, 0, 0, 8 );
						row.AutoSize = true;
						layoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.AutoSize ) );
						layoutPanel.Controls.Add( row );
					}
				}
			}
			Panel.Controls.Add( layoutPanel );
		}

		protected void CategoryItemClicked( object source, LinkLabelLinkClickedEventArgs e )
		{
			SmartLinkLabel control = source as SmartLinkLabel;
			// The Tag's type picks the ShowDevicePage overload; a Tag of any other type does
			// nothing.
			if ( control.Tag is DeviceCapability )
			{
				MainController.Instance.ActionManager.Execute(
					new ShowDevicePage( control.Tag as DeviceCapability ) );
			}
			else if ( control.Tag is CategoryNode )
			{
				MainController.Instance.ActionManager.Execute( new ShowDevicePage( control.Tag as CategoryNode ) );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "DeviceButtonPanel";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
