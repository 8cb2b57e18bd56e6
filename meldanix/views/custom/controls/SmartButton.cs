using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's button: a Button with a tooltip that takes the dialog style.
	/// </summary>
	public class SmartButton : Button, IDialogStyleable
	{
		public bool ApplyDialogStyle { get; set; }

		public string ToolTipText
		{
			get { return SmartControl.GetToolTip( this ); }
			set { SmartControl.SetToolTip( this, value ); }
		}
	}
}
