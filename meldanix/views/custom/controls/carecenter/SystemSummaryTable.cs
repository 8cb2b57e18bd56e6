using System.Windows.Forms;
using asapi;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// The computer's product number, and (unless hidden) its serial number, BIOS version and
	/// warranty end, each under its label. A value the engine does not give is the one cached
	/// in the settings (RegistrySetting), or "unknown".
	/// </summary>
	public class SystemSummaryTable : DoubleBufferedTableLayoutPanel
	{
		private bool showSerial_ = true;
		private bool showBios_ = true;
		private bool showWarranty_ = true;

		public SystemSummaryTable()
		{
			AutoSize = true;
			ColumnCount = 2;
			Fill();
		}

		public bool ShowSerial
		{
			get { return showSerial_; }
			set
			{
				showSerial_ = value;
				Fill();
			}
		}

		public bool ShowBios
		{
			get { return showBios_; }
			set
			{
				showBios_ = value;
				Fill();
			}
		}

		public bool ShowWarranty
		{
			get { return showWarranty_; }
			set
			{
				showWarranty_ = value;
				Fill();
			}
		}

		private void Fill()
		{
			SuspendLayout();
			Controls.Clear();
			RowStyles.Clear();
			RowCount = 0;
			AddRow( "SystemSummaryTable.warranty.product", Value( DeviceCapability.System(), "t1_product", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT ) );
			if ( showSerial_ )
			{
				AddRow( "SystemSummaryTable.warranty.serial", Value( DeviceCapability.OEMInfo(), "OEMSerial", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL ) );
			}
			if ( showBios_ )
			{
				AddRow( "SystemSummaryTable.warranty.bios", Value( DeviceCapability.SMBIOS_Struct(), "t0_ver", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS ) );
			}
			if ( showWarranty_ )
			{
				string endDate = WarrantyUtil.EndDate;
				AddRow( "SystemSummaryTable.warranty.label", string.IsNullOrEmpty( endDate ) ? MeldanixLocalization.GetString( "SystemSummaryTable.warranty.undefined" ) : endDate );
			}
			ResumeLayout();
		}

		private static string Value( DeviceCapability capability, string property, Setting cached )
		{
			string value = UtilSysinfoProperty.GetProperty( capability, property );
			if ( string.IsNullOrEmpty( value ) )
			{
				value = cached.StringValue;
			}
			return string.IsNullOrEmpty( value ) ? MeldanixLocalization.GetString( "SystemSummaryTable.warranty.undefined" ) : value;
		}

		private void AddRow( string labelKey, string value )
		{
			var label = new SmartLabel();
			label.AutoSize = true;
			label.Text = MeldanixLocalization.GetString( labelKey );
			var text = new SmartLabel();
			text.AutoSize = true;
			text.Text = value;
			RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
			Controls.Add( label, 0, RowCount );
			Controls.Add( text, 1, RowCount );
			RowCount++;
		}
	}
}
