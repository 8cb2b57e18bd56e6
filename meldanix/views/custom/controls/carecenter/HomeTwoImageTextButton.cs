using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// A home-page button of three parts: an image on the left (LeftImage names it), the title
	/// in the middle (CenterLabel) and a count on the right (UpdateRightLabel), shown only when
	/// there is something to count. A click anywhere on it raises MouseClick_Common.
	/// </summary>
	public class HomeTwoImageTextButton : Button
	{
		private readonly PictureBox leftPicture_ = new PictureBox();
		private readonly Label centerLabel_ = new Label();
		private readonly Label rightLabel_ = new Label();
		private string leftImage_;

		public event EventHandler<MouseEventArgs> MouseClick_Common;

		public HomeTwoImageTextButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			var table = new TableLayoutPanel();
			table.Dock = DockStyle.Fill;
			table.BackColor = Color.Transparent;
			table.ColumnCount = 3;
			table.RowCount = 1;
			table.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			table.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100 ) );
			table.ColumnStyles.Add( new ColumnStyle( SizeType.AutoSize ) );
			leftPicture_.SizeMode = PictureBoxSizeMode.AutoSize;
			leftPicture_.BackColor = Color.Transparent;
			leftPicture_.Anchor = AnchorStyles.Left;
			centerLabel_.AutoSize = true;
			centerLabel_.Anchor = AnchorStyles.Left;
			centerLabel_.BackColor = Color.Transparent;
			rightLabel_.AutoSize = true;
			rightLabel_.Anchor = AnchorStyles.Right;
			rightLabel_.BackColor = Color.Transparent;
			rightLabel_.Font = new Font( Font, FontStyle.Bold );
			rightLabel_.Visible = false;
			table.Controls.Add( leftPicture_, 0, 0 );
			table.Controls.Add( centerLabel_, 1, 0 );
			table.Controls.Add( rightLabel_, 2, 0 );
			Controls.Add( table );
			foreach ( Control part in new Control[] { table, leftPicture_, centerLabel_, rightLabel_ } )
			{
				part.MouseClick += delegate( object sender, MouseEventArgs e ) { OnCommonClick( e ); };
				part.Cursor = Cursors.Hand;
			}
		}

		public Label CenterLabel
		{
			get { return centerLabel_; }
		}

		/// <summary>
		/// The name of the image on the left (see ImageManager).
		/// </summary>
		public string LeftImage
		{
			get { return leftImage_; }
			set
			{
				leftImage_ = value;
				leftPicture_.Image = value == null ? null : ImageManager.GetImage( value );
			}
		}

		/// <summary>
		/// Shows the count on the right, or nothing for 0.
		/// </summary>
		public void UpdateRightLabel( int count )
		{
			rightLabel_.Text = count.ToString();
			rightLabel_.Visible = count > 0;
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			base.OnMouseClick( e );
			OnCommonClick( e );
		}

		private void OnCommonClick( MouseEventArgs e )
		{
			if ( Enabled && MouseClick_Common != null )
			{
				MouseClick_Common( this, e );
			}
		}
	}
}
