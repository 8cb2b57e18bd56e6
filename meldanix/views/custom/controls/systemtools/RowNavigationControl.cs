using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;

namespace meldanix.views.custom.controls.systemtools
{
	/// <summary>
	/// A row of a list page: an image (LeftImage names it), a link (LinkText) and a description
	/// under it. A click on the link raises LinkAction from the row, which carries the tag given
	/// to SetTag.
	/// </summary>
	public class RowNavigationControl : UserControl
	{
		private readonly PictureBox picture_ = new PictureBox();
		private readonly SmartLinkLabel link_ = new SmartLinkLabel();
		private readonly SmartLabel description_ = new SmartLabel();
		private string leftImage_;

		public event EventHandler LinkAction;

		public RowNavigationControl()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			var table = new DoubleBufferedTableLayoutPanel();
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.RowCount = 2;
			picture_.Size = new Size( 32, 32 );
			picture_.SizeMode = PictureBoxSizeMode.Zoom;
			table.Controls.Add( picture_, 0, 0 );
			table.SetRowSpan( picture_, 2 );
			link_.AutoSize = true;
			link_.LinkClicked += delegate
			{
				if ( LinkAction != null )
				{
					LinkAction( this, EventArgs.Empty );
				}
			};
			table.Controls.Add( link_, 1, 0 );
			description_.AutoSize = true;
			table.Controls.Add( description_, 1, 1 );
			Controls.Add( table );
		}

		public string LeftImage
		{
			get { return leftImage_; }
			set
			{
				leftImage_ = value;
				picture_.Image = value == null ? null : ImageManager.GetImage32( value );
			}
		}

		public string LinkText
		{
			get { return link_.Text; }
			set { link_.Text = value; }
		}

		public string Description
		{
			get { return description_.Text; }
			set { description_.Text = value; }
		}

		/// <summary>
		/// What the row and its link carry (the page's action).
		/// </summary>
		public void SetTag( object tag )
		{
			Tag = tag;
			link_.Tag = tag;
		}
	}
}
