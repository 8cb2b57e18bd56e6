// Stands in for AGaugeApp.AGauge, the third-party round gauge control that CpuDisplay shows
// (no package serves it). Only the members CpuDisplay sets are here, and it draws a plain
// gauge from them: the base arc, the enabled ranges, the scale lines and numbers, the caps'
// texts and the needle.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AGaugeApp
{
    public class AGauge : Control
    {
        private const int RANGES = 5;
        private const int CAPS = 5;

        /// <summary>
        /// Only Gray is defined in this stub, unlike AGauge, whose needle color enum also has other
        /// colors such as Red, Green and Blue.
        /// </summary>
        public enum NeedleColorEnum
        {
            Gray
        }

        /// <summary>
        /// These arguments carry no data in this stub, unlike AGauge, whose arguments give the
        /// index of the range the value moved into.
        /// </summary>
        public class ValueInRangeChangedEventArgs : EventArgs
        {
        }

        public delegate void ValueInRangeChangedDelegate(object sender, ValueInRangeChangedEventArgs e);

        /// <summary>
        /// Raised when Value moves into or out of one of the enabled ranges.
        /// </summary>
        public event ValueInRangeChangedDelegate ValueInRangeChanged;

        private float m_value;
        private float m_minValue;
        private float m_maxValue = 100;
        private bool[] m_inRange = new bool[RANGES];
        private byte m_rangeIdx;
        private byte m_capIdx;

        public AGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            RangesColor = new Color[RANGES];
            RangesEnabled = new bool[RANGES];
            RangesStartValue = new float[RANGES];
            RangesEndValue = new float[RANGES];
            RangesInnerRadius = new int[RANGES];
            RangesOuterRadius = new int[RANGES];
            CapColors = new Color[CAPS];
            CapsPosition = new Point[CAPS];
            CapsText = new string[CAPS];
        }

        public float Value
        {
            get { return m_value; }
            set
            {
                m_value = value;
                for (int i = 0; i < RANGES; i++)
                {
                    bool inRange = RangesEnabled[i] && value >= RangesStartValue[i] && value <= RangesEndValue[i];
                    if (inRange != m_inRange[i])
                    {
                        m_inRange[i] = inRange;
                        if (ValueInRangeChanged != null)
                        {
                            ValueInRangeChanged(this, new ValueInRangeChangedEventArgs());
                        }
                    }
                }
                Invalidate();
            }
        }

        public float MinValue { get { return m_minValue; } set { m_minValue = value; Invalidate(); } }
        public float MaxValue { get { return m_maxValue; } set { m_maxValue = value; Invalidate(); } }

        public Point Center { get; set; }

        public Color BaseArcColor { get; set; }
        public int BaseArcRadius { get; set; }
        public int BaseArcStart { get; set; }
        public int BaseArcSweep { get; set; }
        public int BaseArcWidth { get; set; }

        // The Range* properties read and write the range that Range_Idx selects.
        public byte Range_Idx { get { return m_rangeIdx; } set { if (value < RANGES) m_rangeIdx = value; } }
        public Color RangeColor { get { return RangesColor[m_rangeIdx]; } set { RangesColor[m_rangeIdx] = value; } }
        public bool RangeEnabled { get { return RangesEnabled[m_rangeIdx]; } set { RangesEnabled[m_rangeIdx] = value; } }
        public float RangeStartValue { get { return RangesStartValue[m_rangeIdx]; } set { RangesStartValue[m_rangeIdx] = value; } }
        public float RangeEndValue { get { return RangesEndValue[m_rangeIdx]; } set { RangesEndValue[m_rangeIdx] = value; } }
        public int RangeInnerRadius { get { return RangesInnerRadius[m_rangeIdx]; } set { RangesInnerRadius[m_rangeIdx] = value; } }
        public int RangeOuterRadius { get { return RangesOuterRadius[m_rangeIdx]; } set { RangesOuterRadius[m_rangeIdx] = value; } }
        public Color[] RangesColor { get; set; }
        public bool[] RangesEnabled { get; set; }
        public float[] RangesStartValue { get; set; }
        public float[] RangesEndValue { get; set; }
        public int[] RangesInnerRadius { get; set; }
        public int[] RangesOuterRadius { get; set; }

        // The Cap* properties read and write the caption that Cap_Idx selects.
        public byte Cap_Idx { get { return m_capIdx; } set { if (value < CAPS) m_capIdx = value; } }
        public Color[] CapColors { get; set; }
        public Point CapPosition { get { return CapsPosition[m_capIdx]; } set { CapsPosition[m_capIdx] = value; } }
        public Point[] CapsPosition { get; set; }
        public string CapText { get { return CapsText[m_capIdx]; } set { CapsText[m_capIdx] = value; } }
        public string[] CapsText { get; set; }

        public NeedleColorEnum NeedleColor1 { get; set; }
        public Color NeedleColor2 { get; set; }
        public int NeedleRadius { get; set; }
        public int NeedleType { get; set; }
        public int NeedleWidth { get; set; }

        public Color ScaleLinesInterColor { get; set; }
        public int ScaleLinesInterInnerRadius { get; set; }
        public int ScaleLinesInterOuterRadius { get; set; }
        public int ScaleLinesInterWidth { get; set; }
        public Color ScaleLinesMajorColor { get; set; }
        public int ScaleLinesMajorInnerRadius { get; set; }
        public int ScaleLinesMajorOuterRadius { get; set; }
        public float ScaleLinesMajorStepValue { get; set; }
        public int ScaleLinesMajorWidth { get; set; }
        public Color ScaleLinesMinorColor { get; set; }
        public int ScaleLinesMinorInnerRadius { get; set; }
        public int ScaleLinesMinorNumOf { get; set; }
        public int ScaleLinesMinorOuterRadius { get; set; }
        public int ScaleLinesMinorWidth { get; set; }

        public Color ScaleNumbersColor { get; set; }
        public string ScaleNumbersFormat { get; set; }
        public int ScaleNumbersRadius { get; set; }
        public int ScaleNumbersRotation { get; set; }
        public int ScaleNumbersStartScaleLine { get; set; }
        public int ScaleNumbersStepScaleLines { get; set; }

        /// <summary>
        /// The angle in degrees, clockwise from three o'clock, at which a value stands on the
        /// base arc; values outside MinValue..MaxValue stand at its ends.
        /// </summary>
        private float AngleOf(float value)
        {
            float span = m_maxValue - m_minValue;
            float part = span == 0 ? 0 : (value - m_minValue) / span;
            part = Math.Max(0, Math.Min(1, part));
            return BaseArcStart + BaseArcSweep * part;
        }

        private PointF PointAt(float angle, float radius)
        {
            double rad = angle * Math.PI / 180;
            return new PointF(Center.X + (float)(radius * Math.Cos(rad)), Center.Y + (float)(radius * Math.Sin(rad)));
        }

        private void DrawScaleLine(Graphics g, float value, Color color, int width, int inner, int outer)
        {
            float angle = AngleOf(value);
            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, PointAt(angle, inner), PointAt(angle, outer));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            for (int i = 0; i < RANGES; i++)
            {
                if (!RangesEnabled[i] || RangesOuterRadius[i] <= 0)
                    continue;
                float start = AngleOf(RangesStartValue[i]);
                float sweep = AngleOf(RangesEndValue[i]) - start;
                if (sweep == 0)
                    continue;
                int outer = RangesOuterRadius[i];
                int inner = Math.Max(1, RangesInnerRadius[i]);
                using (GraphicsPath band = new GraphicsPath())
                using (Brush brush = new SolidBrush(RangesColor[i]))
                {
                    band.AddArc(Center.X - outer, Center.Y - outer, 2 * outer, 2 * outer, start, sweep);
                    band.AddArc(Center.X - inner, Center.Y - inner, 2 * inner, 2 * inner, start + sweep, -sweep);
                    band.CloseFigure();
                    g.FillPath(brush, band);
                }
            }

            if (BaseArcRadius > 0 && BaseArcWidth > 0)
            {
                using (Pen pen = new Pen(BaseArcColor, BaseArcWidth))
                {
                    g.DrawArc(pen, Center.X - BaseArcRadius, Center.Y - BaseArcRadius, 2 * BaseArcRadius, 2 * BaseArcRadius, BaseArcStart, BaseArcSweep);
                }
            }

            if (ScaleLinesMajorStepValue > 0)
            {
                float step = ScaleLinesMajorStepValue;
                int line = 0;
                for (float v = m_minValue; v <= m_maxValue + step / 1000; v += step, line++)
                {
                    DrawScaleLine(g, v, ScaleLinesMajorColor, ScaleLinesMajorWidth, ScaleLinesMajorInnerRadius, ScaleLinesMajorOuterRadius);
                    if (v + step <= m_maxValue + step / 1000)
                    {
                        for (int m = 1; m <= ScaleLinesMinorNumOf; m++)
                        {
                            DrawScaleLine(g, v + step * m / (ScaleLinesMinorNumOf + 1), ScaleLinesMinorColor, ScaleLinesMinorWidth, ScaleLinesMinorInnerRadius, ScaleLinesMinorOuterRadius);
                        }
                        if (ScaleLinesInterWidth > 0)
                        {
                            DrawScaleLine(g, v + step / 2, ScaleLinesInterColor, ScaleLinesInterWidth, ScaleLinesInterInnerRadius, ScaleLinesInterOuterRadius);
                        }
                    }
                    if (ScaleNumbersStepScaleLines > 0 && line >= ScaleNumbersStartScaleLine
                        && (line - ScaleNumbersStartScaleLine) % ScaleNumbersStepScaleLines == 0)
                    {
                        string number = ScaleNumbersFormat == null ? v.ToString() : v.ToString(ScaleNumbersFormat);
                        SizeF size = g.MeasureString(number, Font);
                        PointF at = PointAt(AngleOf(v), ScaleNumbersRadius);
                        using (Brush brush = new SolidBrush(ScaleNumbersColor))
                        {
                            g.DrawString(number, Font, brush, at.X - size.Width / 2, at.Y - size.Height / 2);
                        }
                    }
                }
            }

            for (int i = 0; i < CAPS; i++)
            {
                if (!string.IsNullOrEmpty(CapsText[i]))
                {
                    using (Brush brush = new SolidBrush(CapColors[i]))
                    {
                        g.DrawString(CapsText[i], Font, brush, CapsPosition[i]);
                    }
                }
            }

            float needle = AngleOf(m_value);
            using (Pen pen = new Pen(NeedleColor2, Math.Max(1, NeedleWidth)))
            {
                pen.EndCap = LineCap.Round;
                g.DrawLine(pen, Center, PointAt(needle, NeedleRadius));
            }
            int hub = Math.Max(3, NeedleWidth * 2);
            using (Brush brush = new SolidBrush(Color.FromName(NeedleColor1.ToString())))
            {
                g.FillEllipse(brush, Center.X - hub, Center.Y - hub, 2 * hub, 2 * hub);
            }
        }
    }
}
