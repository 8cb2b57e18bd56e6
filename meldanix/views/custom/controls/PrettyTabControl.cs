using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A tab control whose pages, those it has and those added later, take one background
	/// colour (myBackColor).
	/// </summary>
	public class PrettyTabControl : TabControl
	{
		private Color myBackColor_ = Color.Empty;

		public Color myBackColor
		{
			get { return myBackColor_; }
			set
			{
				myBackColor_ = value;
				foreach ( TabPage page in TabPages )
				{
					ShowBackColor( page );
				}
			}
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			TabPage page = e.Control as TabPage;
			if ( page != null )
			{
				ShowBackColor( page );
			}
		}

		private void ShowBackColor( TabPage page )
		{
			if ( !myBackColor_.IsEmpty )
			{
				page.UseVisualStyleBackColor = false;
				page.BackColor = myBackColor_;
			}
		}
	}
}
