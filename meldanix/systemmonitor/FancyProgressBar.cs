using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace meldanix.systemmonitor
{
	/// <summary>
	/// A UserControl that displays a progression graph in a panel.
	/// </summary>
	public class FancyProgressBar : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Shown until Value is set. Values are not clamped, and the setter does not repaint, so a
        /// change appears only on the next paint.
        /// </summary>
        private int m_value = 78;

        public FancyProgressBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }


        public int Value
        {
            set { m_value = value; }
            get { return m_value; }
        }

        private void FancyProgressBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //Set the graph bar size.
            float backX = 0;
            // For example, width 276 at value 78 gives 215.28 px. Values above 100 draw past the
            // right edge.
            float graphBar = (float)(Bounds.Width * m_value / 100.0);

            Graphics g = e.Graphics;

            //Create rectangle
            float tempAngle = 180;
            // In RTL, the bar is anchored to the right edge and the gradient direction is
            // reversed.
            if (RightToLeft == RightToLeft.Yes)
            {
                backX = this.Bounds.Width - graphBar;
                tempAngle = 0;
            }

            int drawWidth = this.Bounds.Width != 0 ? this.Bounds.Width : 100;
            int drawHeight = this.Bounds.Height != 0 ? this.Bounds.Height : 10;
            
            System.Drawing.Brush b = null; 
            // Bars that round to zero pixels use a flat brush, because a gradient needs a
            // non-empty rectangle. For example, 50 * 1 / 100 gives 0 in integer division.
            if ((drawWidth*m_value / 100) == 0)
            {
                b = new SolidBrush(Color.FromArgb(206, 186, 76));
            }
            else
            {
                b = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new RectangleF(backX, 0, graphBar, drawHeight),
                                Color.FromArgb(206, 185, 68),
                                Color.FromArgb(206, 198, 154),
                                tempAngle);
            }
            g.FillRectangle(System.Drawing.Brushes.DarkGray, 0, 0, this.Bounds.Width, this.Bounds.Height);
            g.FillRectangle(b, backX, 0, graphBar, this.Bounds.Height);
            //Draw the borders, looks fancier
            g.DrawRectangle(System.Drawing.Pens.Gray, 0, 0, this.Bounds.Width - 1, this.Bounds.Height - 1);
            g.DrawRectangle(System.Drawing.Pens.Gray, backX, 0f, graphBar, this.Bounds.Height - 1);

        }
        #region Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // FancyProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "FancyProgressBar";
            this.Size = new System.Drawing.Size(276, 12);
            this.Paint+=new PaintEventHandler(FancyProgressBar_Paint);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
