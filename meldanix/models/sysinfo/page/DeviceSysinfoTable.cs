using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// System information as a table: each device name set starts a heading row (the icon set
	/// after it goes beside it), and each property added takes a row with its name, indented by
	/// its level, and its value. The table's height follows its rows.
	/// </summary>
	public class DeviceSysinfoTable : DoubleBufferedTableLayoutPanel
	{
		private const int IndentSize = 16;

		private PictureBox icon_;
		private SmartLabel name_;

		public DeviceSysinfoTable()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ColumnCount = 2;
			ColumnStyles.Add( new ColumnStyle() );
			ColumnStyles.Add( new ColumnStyle() );
			RowCount = 0;
		}

		/// <summary>
		/// A table headed by the device's name and the icon of that name.
		/// </summary>
		public DeviceSysinfoTable( string deviceName, string iconName ) : this()
		{
			DeviceName = deviceName;
			Icon = ImageManager.GetImage32( iconName );
		}

		/// <summary>
		/// The name of the last heading; setting it starts a new heading.
		/// </summary>
		public string DeviceName
		{
			get { return name_ == null ? null : name_.Text; }
			set
			{
				icon_ = new PictureBox();
				icon_.Size = new Size( 32, 32 );
				icon_.SizeMode = PictureBoxSizeMode.Zoom;
				name_ = new SmartLabel();
				name_.AutoSize = true;
				name_.Anchor = AnchorStyles.Left;
				name_.SmartFont = new SmartFont( SmartFontSize.GROUP_TITLE, SmartFontStyle.Bold );
				name_.UseMnemonic = false;
				name_.Text = value;
				Controls.Add( icon_, 0, RowCount );
				Controls.Add( name_, 1, RowCount );
				RowCount++;
			}
		}

		/// <summary>
		/// The icon of the last heading.
		/// </summary>
		public Image Icon
		{
			get { return icon_ == null ? null : icon_.Image; }
			set
			{
				if ( icon_ != null )
				{
					icon_.Image = value;
				}
			}
		}

		public void AddProperty( string key, string value, int level )
		{
			SmartLabel keyLabel = new SmartLabel();
			keyLabel.AutoSize = true;
			keyLabel.UseMnemonic = false;
			keyLabel.Text = key + ":";
			keyLabel.Margin = new Padding( keyLabel.Margin.Left + level * IndentSize, keyLabel.Margin.Top, keyLabel.Margin.Right, keyLabel.Margin.Bottom );
			SmartLabel valueLabel = new SmartLabel();
			valueLabel.AutoSize = true;
			valueLabel.UseMnemonic = false;
			valueLabel.Text = value;
			Controls.Add( keyLabel, 0, RowCount );
			Controls.Add( valueLabel, 1, RowCount );
			RowCount++;
		}
	}
}
