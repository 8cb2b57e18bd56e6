using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.systemmonitor.ui
{
    /// <summary>
    /// The frame DockingManager shows where the panel will dock: a window with no title bar
    /// whose inside is see-through (TransparencyKey), so only its border is drawn.
    /// </summary>
    class BorderOnlyForm : Form
    {
        private const int BORDER_WIDTH = 3;

        public BorderOnlyForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.Magenta;
            TransparencyKey = Color.Magenta;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SystemColors.Highlight, BORDER_WIDTH))
            {
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
