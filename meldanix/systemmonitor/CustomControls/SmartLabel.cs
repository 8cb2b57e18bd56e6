/*
 * A Label that can stretch its height to fit word-wrapped text, and that inserts Unicode direction
 * marks into its text while RightToLeft is Yes. Font, size and text changes, and setting
 * AutoSizeVertical, all call resize(), which measures with TextRenderer. OnRightToLeftChanged
 * rewrites Text with the marks added or stripped. It raises rtlChanging meanwhile, so the Text
 * setter does not add the marks a second time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using meldanix.systemmonitor.ui;
using System.Text.RegularExpressions;

namespace meldanix.systemmonitor.CustomControls
{
    public class SmartLabel : Label
    {
        private bool autoSizeVertical;
        private bool rtlChanging;

        [RefreshProperties(RefreshProperties.All)]
        [Category("Layout")]

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool AutoSizeVertical
        {
            get
            {
                return autoSizeVertical;
            }
            set
            {
                autoSizeVertical = value;
                resize();
            }
        }

        /// <summary>
        /// GDI rendering (the false setting) matches the TextRenderer measurements in resize(), so
        /// the measured size fits what is actually drawn.
        /// </summary>
        public SmartLabel()
        {
            /*We'll continue doing this until microsoft develops 
             * a better control, or MONO's mapping of the WINDOWS API
             * gets better
             */
            UseCompatibleTextRendering = false;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            resize();
            base.OnFontChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            resize();
            base.OnResize(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            resize();
            base.OnTextChanged(e);
        }

        private void resize()
        {
            if (AutoSizeVertical)
            {
                // CreateGraphics makes the control create its window handle before measuring; the
                // Graphics object itself is released right away.
                CreateGraphics().Dispose();
                Size stringSizeWithSetWidth = TextRenderer.MeasureText(this.Text, this.Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
                // With a zero width limit, WordBreak puts each word on its own line, so the
                // measured width is that of the longest word.
                Size biggestWordSize = TextRenderer.MeasureText(this.Text, this.Font, new Size(0, int.MaxValue), TextFormatFlags.WordBreak);

                if (AutoSizeVertical)
                {
                    Height = (int)stringSizeWithSetWidth.Height;
                }

                // Width only grows: a word wider than the label widens it, otherwise the current
                // width is kept. Changing Width or Height raises OnResize, which calls this method
                // again.
                Width = Math.Max((int)biggestWordSize.Width, this.Width);
            }
        }

        /// <summary>
        /// Turns off RTL reading order, which strips the direction marks through
        /// OnRightToLeftChanged when it was Yes. It also mirrors the three left alignments to their
        /// right counterparts; center and right alignments stay as they are.
        /// </summary>
        public void SetRTLLayoutNotLogic()
        {
            RightToLeft = RightToLeft.No;
            if (TextAlign == ContentAlignment.BottomLeft)
            {
                TextAlign = ContentAlignment.BottomRight;
            }
            if (TextAlign == ContentAlignment.MiddleLeft)
            {
                TextAlign = ContentAlignment.MiddleRight;
            }
            if (TextAlign == ContentAlignment.TopLeft)
            {
                TextAlign = ContentAlignment.TopRight;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                if (base.Text != value)
                {
                    string newValue = value;
                    if (RightToLeft == RightToLeft.Yes &&
                        !rtlChanging)
                    {
                        newValue = addRTLFormattingHacks(newValue);
                    }

                    base.Text = newValue;
                }
            }
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            rtlChanging = true;
            if (base.RightToLeft == RightToLeft.Yes)
            {
                Text = addRTLFormattingHacks(Text);
            }
            else
            {
                Text = removeRTLFormattingHacks(Text);
            }
            rtlChanging = false;
        }

        private string addRTLFormattingHacks(string s)
        {
            // Adding direction-sensitive characters to RTL strings to fix
            // layout that kills readability. Arabic is detected in a
            // localization-invariant way.
            if (ResourceBundle.IsRTLLanguageArabic())
            {
                // Puts a right-to-left mark (RLM) before each run of digits not already preceded
                // by one, by a dot or by another digit. For example, "v 3.25" gets an RLM before
                // the 3, while the 25 after the dot is left alone.
                s = Regex.Replace(s, @"(?<!\u200F|\.|\d)(\d+)", "\u200F$1");
            }

            // For any RTL language, brackets get left-to-right marks (LRM): one after each ')' not
            // already followed by one, and one before each '('.
            if (ResourceBundle.IsRTLLanguage())
            {
                s = Regex.Replace(s, @"(\))(?!\u200E)", "$1\u200E");
                s = Regex.Replace(s, @"(?!\u200E)(\()", "\u200E$1");
            }
            return s;
        }

        private string removeRTLFormattingHacks(string s)
        {
            // Removes every LRM and RLM, including any that were in the text before marks were
            // added here.
            return s.Replace("\u200E", "").Replace("\u200F", "");
        }
    }
}
