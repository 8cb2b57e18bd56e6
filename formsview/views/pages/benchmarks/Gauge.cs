/*
 * Draws a gauge image with one large needle and three small ones, each easing toward a target
 * angle. The Value and SmallValue setters reject numbers outside 0–100, turn the number into a
 * target angle and start a 20 ms animation timer. That timer moves every needle a tenth of its
 * remaining distance per tick and stops once all needles are within half a degree of their
 * targets. A second 200 ms timer, started by DoWork and stopped by StopWork, feeds random values
 * to the small needles. OnPaint scales every image by the background's zoom factor and rotates
 * each needle about its own pivot.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls;
using meldanix.views.custom;

namespace formsview.views.pages.benchmarks
{
    public class Gauge : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // The animation timer
        private Timer AnimationTimer = new Timer();

        //the actual percentage
        private float _value = 0F;
        /// <summary>
        /// Current drawn angle and target angle of the large needle in degrees; Value maps 0–100
        /// onto 276–444. The angle starts equal to its target, so nothing animates until a value is
        /// set.
        /// </summary>
        private float _valueAngle = 276F;
        private float _valueTarget = 276;

        private float _smallValue1 = 0F;
        /// <summary>
        /// Small needles 1 and 3 use the range 264 to 96, which falls as the value rises, so they
        /// turn the other way from the large needle and from small needle 2.
        /// </summary>
        private float _smallValue1Angle = 264F;
        private float _smallValue1Target = 264;

        private float _smallValue2 = 0F;
        private float _smallValue2Angle = 276F;
        private float _smallValue2Target = 276;

        private float _smallValue3 = 0F;
        private float _smallValue3Angle = 264F;
        private float _smallValue3Target = 264;
        // How quickly the needle will go to the target position
        //
        private float Easing = 0.1f;

        /// <summary>
        /// Source of the random values that DoWorkTimer_Tick gives the small needles.
        /// </summary>
        private Random r = new Random();

        private Timer DoWorkTimer = new Timer();

        /// <summary>
        /// The images are loaded once per control when its fields are set up, before the
        /// constructor runs.
        /// </summary>
        Image background = ImageManagerFactory.GetImage("benchmarking_animated");
        Image bigNeedle = ImageManagerFactory.GetImage("benchmarking_primary_needle");
        Image smallNeedle = ImageManagerFactory.GetImage("benchmarking_secondary_needle");
        Image button = ImageManagerFactory.GetImage("benchmarking_needle_cap");

        public Gauge()
        {
            this.InitializeComponent();

            // Set some styles
            //
            this.ResizeRedraw = true;
            // Double buffering keeps the frequent redraws from the 20 ms animation timer from
            // flickering.
            this.DoubleBuffered = true;

            AnimationTimer.Interval = 20;
            AnimationTimer.Tick += new EventHandler(OnAnimationTimerOnTick);

            DoWorkTimer.Interval = 200;
            DoWorkTimer.Tick += new EventHandler(DoWorkTimer_Tick);
        }

        void DoWorkTimer_Tick(object sender, EventArgs e)
        {
            // Next(0, 5) returns 0 to 4, so results 0 and 4 change nothing and each tick updates
            // at most one needle, with three chances in five.
            switch (r.Next(0, 5))
            {
                case 1:
                    // Next(0, 100) gives a whole number from 0 to 99, which is always inside the
                    // range the setter accepts.
                    this.SmallValue1 = r.Next(0, 100);
                    break;
                case 2:
                    this.SmallValue2 = r.Next(0, 100);
                    break;
                case 3:
                    this.SmallValue3 = r.Next(0, 100);
                    break;
            }

            this.Invalidate();
        }

        public void StopWork()
        {
            // Only the random feed stops here; setting the small values to 0 goes through their
            // setters and restarts the animation, so the needles glide back. The large needle's
            // Value is left as it is.
            DoWorkTimer.Stop();

            SmallValue1 = 0;
            SmallValue2 = 0;
            SmallValue3 = 0;
        }

        public void DoWork()
        {
            DoWorkTimer.Start();
        }

        /// <summary>
        /// Called on every animation timer tick.  If the needle has not hit its target zone we update
        /// its position.  If this is the last iteration then we clean up and stop the timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAnimationTimerOnTick(object sender, EventArgs e)
        {
            bool keepGoing = false;

            // The ternaries call GetKeepGoing for every needle on every tick; joining the calls
            // with || would stop at the first true and leave the later needles frozen.
            keepGoing = this.GetKeepGoing(ref _valueAngle, ref _valueTarget);
            keepGoing = this.GetKeepGoing(ref _smallValue1Angle, ref _smallValue1Target) ? true : keepGoing;
            keepGoing = this.GetKeepGoing(ref _smallValue2Angle, ref _smallValue2Target) ? true : keepGoing;
            keepGoing = this.GetKeepGoing(ref _smallValue3Angle, ref _smallValue3Target) ? true : keepGoing;
            
            // Check to see if any of the needles need animating
            // Stop the timer if NOT
            //
            if (!keepGoing)
            {
                AnimationTimer.Stop();
            }

            //needle has moved so force redraw
            Invalidate();
        }

        /// <summary>
        /// Moves angle a fraction Easing (0.1) of the way to target and returns true, or snaps it
        /// to target and returns false once it is less than 0.5 degrees away. Example: from 276 to
        /// 444 the first tick gives 276 + 168 × 0.1 = 292.8, the next 307.92, so reaching the
        /// target takes about 56 ticks, roughly 1.1 s.
        /// </summary>
        private bool GetKeepGoing(ref float angle, ref float target)
        {
            float diff = target - angle;
            if (Math.Abs(diff) < 0.5)
            {
                angle = target;
            }
            else
            {
                angle += (diff * Easing);
                return true;
            }

            return false;
        }

        public float Value
        {
            get { return _value; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("Value", "Value must be between 0 & 100");
                }

                _value = value;

                // Only the target changes here; the drawn angle catches up over the next timer
                // ticks.
                _valueTarget = (float)GraphicsUtility.Map(_value, 0, 100, 276, 444);

                //kick off animation
                AnimationTimer.Start();
            }
        }

        public float SmallValue1
        {
            get { return _smallValue1; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("Value", "SmallValue1 must be between 0 & 100");
                }

                _smallValue1 = value;

                _smallValue1Target = (float)GraphicsUtility.Map(_smallValue1, 0, 100, 264, 96);

                //kick off animation
                AnimationTimer.Start();
            }
        }

        public float SmallValue2
        {
            get { return _smallValue2; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("Value", "SmallValue2 must be between 0 & 100");
                }

                _smallValue2 = value;

                _smallValue2Target = (float)GraphicsUtility.Map(_smallValue2, 0, 100, 276, 444);

                //kick off animation
                AnimationTimer.Start();
            }
        }

        public float SmallValue3
        {
            get { return _smallValue3; }
            set
            {
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("Value", "SmallValue3 must be between 0 & 100");
                }

                _smallValue3 = value;

                _smallValue3Target = (float)GraphicsUtility.Map(_smallValue3, 0, 100, 264, 96);

                //kick off animation
                AnimationTimer.Start();
            }
        }

        /// <summary>
        /// Display the value as a percent.  Default is false
        /// </summary>
        public Boolean ShowPercent { get; set; }

        /// <summary>
        /// Paints the control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighQuality;

            //gets the client area
            Rectangle rectangle = ClientRectangle;

            Rectangle dstRect = GraphicsUtility.ZoomRectangle(rectangle, background.Size);

            //calcuate resize factor
            float resize = Math.Min((float)rectangle.Width / background.Size.Width, (float)rectangle.Height / background.Size.Height);

            //draws the background
            g.DrawImage(background, dstRect);

            //If we are showing percent lets draw the current value
            //
            if (ShowPercent)
            {
                Font resizedFont = new Font(this.Font.FontFamily, this.Font.Size * resize, FontStyle.Bold);
                // The label comes from the animated angle mapped back to 0–100, not from _value,
                // so the number follows the needle while it moves.
                String output = GraphicsUtility.Map(_valueAngle, 276, 444, 0, 100).ToString("#0") + "%";
                SizeF size = g.MeasureString(output, resizedFont);
                // Centres the label across dstRect and puts its top a quarter of the way down
                // (0.48 / 2 of the height).
                Rectangle bounds = new Rectangle((int)(dstRect.X + (dstRect.Width - size.Width) / 2.0), (int)(dstRect.Y + (dstRect.Height * 0.48) / 2), (int)size.Width, (int)size.Height);
                // Pads the box by 4 scaled pixels on the left and right and 2 on the top and
                // bottom before its corners are rounded with radius 3 × resize.
                bounds.Inflate((int)(4 * resize), (int)(2 * resize));

                GraphicsPath backPath = GraphicsUtility.RoundACorner(bounds, (int)(3 * resize), GraphicsUtility.CurveType.UpperLeft | GraphicsUtility.CurveType.UpperRight | GraphicsUtility.CurveType.LowerRight | GraphicsUtility.CurveType.LowerLeft);

                // Alpha 130 gives a half-transparent dark box so the white text stays readable
                // over the background.
                g.FillPath(new SolidBrush(Color.FromArgb(130, Color.Black)), backPath);

                // Draw percent
                StringFormat stringFormat = StringFormat.GenericDefault;
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                g.DrawString(output, resizedFont, Brushes.White, bounds, stringFormat);

            }

            //reset back to origin
            g.ResetTransform();

            //move center of the drawing area
            g.TranslateTransform((int)(dstRect.X + dstRect.Width / 2.0), (int)(dstRect.Y + dstRect.Height / 2.0));

            //rotate to angle
            g.RotateTransform(_valueAngle);

            //draws the needle so that it appears the centre
            g.DrawImage(bigNeedle, (-bigNeedle.Width * resize) / 2, -(bigNeedle.Height - 10) * resize, bigNeedle.Width * resize, bigNeedle.Height * resize);

            //reset back to origin
            g.RotateTransform(-_valueAngle);

            //draws the button in the centre
            g.DrawImage(button, (-button.Width * resize) / 2, (-button.Height * resize) / 2, button.Width * resize, button.Height * resize);

            g.ResetTransform();

            // The pivot of small needle 1 is at 27.5% of dstRect's width and 53.5% of its height;
            // the other two use (49.5%, 89%) and (71.5%, 53.5%).
            g.TranslateTransform((int)(dstRect.X + dstRect.Width * 0.55 / 2), (int)(dstRect.Y + dstRect.Height * 1.07 / 2));

            g.RotateTransform(_smallValue1Angle);

            // The small needles hang 3 scaled pixels below their pivot, not the large needle's 10.
            g.DrawImage(smallNeedle, (-smallNeedle.Width * resize) / 2, -(smallNeedle.Height - 3) * resize, smallNeedle.Width * resize, smallNeedle.Height * resize);

            g.RotateTransform(-_smallValue1Angle);

            // The cap is drawn at a third of its size, and the offset of a sixth of that size
            // keeps it centred on the pivot.
            g.DrawImage(button, (-button.Width * resize) / 6, (-button.Height * resize) / 6, button.Width * resize / 3, button.Height * resize / 3);

            g.ResetTransform();

            g.TranslateTransform((int)(dstRect.X + dstRect.Width * 0.99 / 2), (int)(dstRect.Y + dstRect.Height * 1.78 / 2));

            g.RotateTransform(_smallValue2Angle);

            g.DrawImage(smallNeedle, (-smallNeedle.Width * resize) / 2, -(smallNeedle.Height - 3) * resize, smallNeedle.Width * resize, smallNeedle.Height * resize);

            g.RotateTransform(-_smallValue2Angle);

            g.DrawImage(button, (-button.Width * resize) / 6, (-button.Height * resize) / 6, button.Width * resize / 3, button.Height * resize / 3);

            g.ResetTransform();

            g.TranslateTransform((int)(dstRect.X + dstRect.Width * 1.43 / 2), (int)(dstRect.Y + dstRect.Height * 1.07 / 2));

            g.RotateTransform(_smallValue3Angle);

            g.DrawImage(smallNeedle, (-smallNeedle.Width * resize) / 2, -(smallNeedle.Height - 3) * resize, smallNeedle.Width * resize, smallNeedle.Height * resize);

            g.RotateTransform(-_smallValue3Angle);

            g.DrawImage(button, (-button.Width * resize) / 6, (-button.Height * resize) / 6, button.Width * resize / 3, button.Height * resize / 3);

            // Resetting here means the next paint, or any code that uses this Graphics later,
            // starts without a leftover translation.
            g.ResetTransform();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the two timers are fields and are not
            // added to components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
