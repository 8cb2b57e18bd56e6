using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A button over a panel: a click on the button shows or hides the panel (Expand). The
	/// button can show one image of the program's while the panel is open, another while it is
	/// shut, and a third under the pointer.
	/// </summary>
	public class ButtonChildPanel : UserControl
	{
		private readonly Button button_ = new Button();
		private readonly DoubleBufferedPanel panel_ = new DoubleBufferedPanel();
		private Image expandedImage_;
		private Image collapsedImage_;
		private Image hoverImage_;
		private bool expanded_ = true;

		public ButtonChildPanel()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			button_.Dock = DockStyle.Top;
			button_.Height = 30;
			button_.FlatStyle = FlatStyle.Flat;
			button_.FlatAppearance.BorderSize = 0;
			button_.BackgroundImageLayout = ImageLayout.Stretch;
			button_.Click += delegate { Expand( !expanded_ ); };
			button_.MouseEnter += delegate { if ( hoverImage_ != null ) button_.BackgroundImage = hoverImage_; };
			button_.MouseLeave += delegate { ShowButtonImage(); };
			panel_.Dock = DockStyle.Top;
			panel_.AutoSize = true;
			panel_.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add( panel_ );
			Controls.Add( button_ );
		}

		public Button Button
		{
			get { return button_; }
		}

		public Panel Panel
		{
			get { return panel_; }
		}

		/// <summary>
		/// Shows (true) or hides the panel under the button.
		/// </summary>
		public void Expand( bool expand )
		{
			expanded_ = expand;
			panel_.Visible = expand;
			ShowButtonImage();
		}

		/// <summary>
		/// The images, by name, of the button while the panel is open, while it is shut, and
		/// under the pointer; null for none.
		/// </summary>
		public void SetButtonBackgroundImages( string expandedImage, string collapsedImage, string hoverImage )
		{
			expandedImage_ = expandedImage == null ? null : ImageManager.GetImage( expandedImage );
			collapsedImage_ = collapsedImage == null ? null : ImageManager.GetImage( collapsedImage );
			hoverImage_ = hoverImage == null ? null : ImageManager.GetImage( hoverImage );
			ShowButtonImage();
		}

		private void ShowButtonImage()
		{
			button_.BackgroundImage = expanded_ ? expandedImage_ : collapsedImage_;
		}
	}
}
