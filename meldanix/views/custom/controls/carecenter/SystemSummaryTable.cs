using System.Windows.Forms;
using asapi;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// The computer's product number, and (unless hidden) its serial number, BIOS version and
	/// warranty end, each after its label, all on one line: the pages give it a strip one line
	/// high (the Care Center home's summary box above its alerts banner). A value the engine
	/// does not give is the one cached in the settings (RegistrySetting), or "unknown".
	/// </summary>
	public class SystemSummaryTable : DoubleBufferedTableLayoutPanel
	{
		private bool showSerial_ = true;
		private bool showBios_ = true;
		private bool showWarranty_ = true;

		public SystemSummaryTable()
		{
			AutoSize = true;
			RowCount = 1;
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
			ColumnStyles.Clear();
			ColumnCount = 0;
			AddField( "SystemSummaryTable.warranty.product", Value( DeviceCapability.System(), "t1_product", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_PRODUCT ) );
			if ( showSerial_ )
			{
				AddField( "SystemSummaryTable.warranty.serial", Value( DeviceCapability.OEMInfo(), "OEMSerial", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_SERIAL ) );
			}
			if ( showBios_ )
			{
				AddField( "SystemSummaryTable.warranty.bios", Value( DeviceCapability.SMBIOS_Struct(), "t0_ver", RegistrySetting.SYSTEM_SUMMARY_WARRANTY_BIOS ) );
			}
			if ( showWarranty_ )
			{
				string endDate = WarrantyUtil.EndDate;
				AddField( "SystemSummaryTable.warranty.label", string.IsNullOrEmpty( endDate ) ? MeldanixLocalization.GetString( "SystemSummaryTable.warranty.undefined" ) : endDate );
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

		private void AddField( string labelKey, string value )
		{
			var label = new SmartLabel();
			label.AutoSize = true;
			label.Text = MeldanixLocalization.GetString( labelKey );
			var text = new SmartLabel();
			text.AutoSize = true;
			text.Text = value;
			ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			Controls.Add( label, ColumnCount, 0 );
			Controls.Add( text, ColumnCount + 1, 0 );
			ColumnCount += 2;
		}
	}
}
