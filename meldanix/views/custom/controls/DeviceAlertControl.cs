/*
 * Builds a two-column table for one non-functional device alert: the 48-pixel device icon spans
 * all four rows of the first column, and the second column stacks the alert title, the device
 * status, an information link and a troubleshooting link. The device is read from the alert once
 * and kept for the click handlers. The information link opens a modal device dialog. The
 * troubleshooting link hands the command stored in its Tag to the main controller's action
 * manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.models.alerts;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.pages.sysinfo;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The alerts page's view of a device that does not work: the device's icon and name, why it
	/// cannot be tested (in red, as the device pages show it), a link to its information when it
	/// has properties to show, and a link to the tool that helps with it (the Device Manager).
	/// </summary>
	public class DeviceAlertControl : UserControl
	{
		/// <summary>
		/// Kept so that both link handlers can reach the device after the constructor returns.
		/// </summary>
		private readonly Device device_;
		private readonly DoubleBufferedTableLayoutPanel table_ = new DoubleBufferedTableLayoutPanel();
		private readonly PictureBox alertIcon_ = new PictureBox();
		private readonly SmartLabel alertHeader_ = new SmartLabel();
		private readonly SmartLabel alertMessage_ = new SmartLabel();
		private readonly SmartLinkLabel deviceInformationLink_ = new SmartLinkLabel();
		private readonly SmartLinkLabel troubleshootLink_ = new SmartLinkLabel();

		public DeviceAlertControl( NonFunctionalDeviceAlert alert )
		{
			device_ = alert.Device;

			AutoScaleMode = AutoScaleMode.None;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			table_.AutoSize = true;
			table_.Dock = DockStyle.Fill;
			// The first column keeps its default style for the icon, while the second takes 100
			// percent of the remaining width, so the labels anchored left and right stretch across
			// it.
			table_.ColumnCount = 2;
			table_.ColumnStyles.Add( new ColumnStyle() );
			table_.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			// Each of the four rows gets a default RowStyle, one per stacked item in the second
			// column.
			table_.RowCount = 4;
			for ( int i = 0; i < table_.RowCount; i++ )
			{
				table_.RowStyles.Add( new RowStyle() );
			}

			alertIcon_.Size = new Size( 48, 48 );
			alertIcon_.Image = ImageManager.GetImage48( device_.deviceType().iconName() );
			table_.Controls.Add( alertIcon_, 0, 0 );
			// Spanning all four rows keeps the icon beside the whole text block.
			table_.SetRowSpan( alertIcon_, 4 );

			alertHeader_.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			alertHeader_.AutoSizeVertical = true;
			alertHeader_.SmartFont = new SmartFont( SmartFontStyle.Bold );
			alertHeader_.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
			alertHeader_.Text = alert.Title;
			table_.Controls.Add( alertHeader_, 1, 0 );

			alertMessage_.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			alertMessage_.AutoSizeVertical = true;
			alertMessage_.SmartColor = Color.Red;
			// The red message is the device's status text from DeviceUtility, not the alert's own
			// text.
			alertMessage_.Text = DeviceUtility.DeviceStatus( device_ );
			table_.Controls.Add( alertMessage_, 1, 1 );

			deviceInformationLink_.Anchor = AnchorStyles.Left;
			deviceInformationLink_.AutoSize = true;
			deviceInformationLink_.LinkBehavior = LinkBehavior.HoverUnderline;
			deviceInformationLink_.Text = MeldanixLocalization.GetString( "deviceInformation" );
			// The link appears only when the property filter says the device has information to
			// display.
			deviceInformationLink_.Visible = new DevicePropFilterHelper( device_ ).DisplayDevice();
			deviceInformationLink_.LinkClicked += deviceInformationLink_LinkClicked;
			table_.Controls.Add( deviceInformationLink_, 1, 2 );

			// The tool's command rides in Tag; a device with no tool gets no link.
			troubleshootLink_.Anchor = AnchorStyles.Left;
			troubleshootLink_.AutoSize = true;
			troubleshootLink_.LinkBehavior = LinkBehavior.HoverUnderline;
			troubleshootLink_.Text = MeldanixLocalization.GetString( "DeviceMangerToolName" );
			troubleshootLink_.Tag = new DeviceTroubleshooterHelper().DisplayTroubleshooter( device_ );
			// The link is visible only when the troubleshooter helper returned a non-null value.
			troubleshootLink_.Visible = troubleshootLink_.Tag != null;
			troubleshootLink_.LinkClicked += troubleshootLink_LinkClicked;
			table_.Controls.Add( troubleshootLink_, 1, 3 );

			// Both links get the same body text colour and link colour.
			foreach ( SmartLinkLabel link in new[] { deviceInformationLink_, troubleshootLink_ } )
			{
				link.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
				link.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
			}

			Controls.Add( table_ );
		}

		private void deviceInformationLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// ShowDialog blocks until the dialog closes, and the using block then disposes it.
			using ( DeviceInfoDialog dialog = new DeviceInfoDialog( device_ ) )
			{
				dialog.ShowDialog();
			}
		}

		private void troubleshootLink_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// The Tag is cast to string and wrapped in a RunExternalToolAction, which the shared
			// action manager executes.
			MainController.Instance.ActionManager.Execute( new RunExternalToolAction( (string)troubleshootLink_.Tag ) );
		}
	}
}
