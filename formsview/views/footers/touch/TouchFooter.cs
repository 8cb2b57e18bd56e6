/*
 * Shows a black footer of three animated logos: the constructor loads their images and gives two
 * of them a link URL as Tag, painting shades a grey-to-black top band, and clicking a tagged logo
 * opens its URL.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.controllers;

namespace formsview.views.footers.touch
{
	internal partial class TouchFooter : UserControl
	{
		public TouchFooter()
		{
			// Runs first, since the designer creates the boxes and sets their Image to null.
			InitializeComponent();

			this.dynamicPictureBox1.Image = MainController.Instance.CustomizationManager.IsSolvorix ? ImageManager.GetImage("solvorix_logo") : ImageManager.GetImage(@"jan\hp_logo");
			this.dynamicPictureBox2.Image = ImageManager.GetImage(@"jan\powered_by_text");
			this.dynamicPictureBox3.Image = ImageManager.GetImage(@"jan\meldanix_sphere_logo");

			this.dynamicPictureBox2.Tag = AppSetting.URL_POWERBY_LOGO.StringValue;
			this.dynamicPictureBox3.Tag = AppSetting.URL_POWERBY_LOGO.StringValue;
		}

		private void TouchFooter_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = new Rectangle();
			Color gradientColor = Color.FromArgb(80, 80, 80);

			// Band: 40 pixels tall from the top-left, full client width.
			rc.Height = 40;
			rc.Width = this.ClientRectangle.Width;

			Brush brush = new SolidBrush(gradientColor);
			brush = new LinearGradientBrush(rc, gradientColor, Color.Black, 90f, true);

			g.FillRectangle(brush, rc);
		}

		private void common_onClick(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			// A non-string Tag gives null and, like an empty one, opens nothing.
			string url = control.Tag as string;
			if (!string.IsNullOrEmpty(url))
			{
				System.Diagnostics.Process.Start(url);
			}
		}
	}
}
