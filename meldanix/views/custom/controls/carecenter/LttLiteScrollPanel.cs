using System.Windows.Forms;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// A panel that scrolls its content (Content) when it is larger than the panel.
	/// </summary>
	public class LttLiteScrollPanel : DoubleBufferedPanel
	{
		private readonly FlowLayoutPanel content_ = new FlowLayoutPanel();

		public LttLiteScrollPanel()
		{
			AutoScroll = true;
			content_.AutoSize = true;
			content_.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			content_.FlowDirection = FlowDirection.TopDown;
			content_.WrapContents = false;
			Controls.Add( content_ );
		}

		public Control.ControlCollection Content
		{
			get { return content_.Controls; }
		}
	}
}
