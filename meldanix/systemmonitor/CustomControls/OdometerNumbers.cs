using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.systemmonitor.CustomControls
{
    /// <summary>
    /// Shows a whole number as the digit wheels of an odometer: the width split into one dark
    /// cell a character of Text. Setting Value rounds it to a whole number and writes it to Text.
    /// </summary>
    class OdometerNumbers : Control, IUpdatable
    {
        private double m_value;

        public OdometerNumbers()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(33, 17);
            Text = "0";
        }

        public double Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                Text = ((long)Math.Round(value)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string digits = Text;
            int cellWidth = Math.Max(1, Width / Math.Max(digits.Length, 1));
            int x = Width - cellWidth * digits.Length;
            using (Brush cell = new SolidBrush(Color.FromArgb(48, 48, 48)))
            using (Brush digit = new SolidBrush(ForeColor))
            using (StringFormat centered = new StringFormat())
            {
                centered.Alignment = StringAlignment.Center;
                centered.LineAlignment = StringAlignment.Center;
                foreach (char c in digits)
                {
                    Rectangle r = new Rectangle(x, 0, cellWidth - 1, Height - 1);
                    e.Graphics.FillRectangle(cell, r);
                    e.Graphics.DrawRectangle(Pens.Gray, r);
                    e.Graphics.DrawString(c.ToString(), Font, digit, r, centered);
                    x += cellWidth;
                }
            }
        }
    }
}
