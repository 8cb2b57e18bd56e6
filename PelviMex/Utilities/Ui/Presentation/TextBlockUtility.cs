namespace PelviMex.Utilities.Ui.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    ///     Utilities working with <code>TextBlock</code>s.
    /// </summary>
    public static class TextBlockUtility
    {
        #region Public Methods and Operators

        /// <summary>
        ///     If <code>Text</code> is trimmed, let's add a <code>Tooltip</code> containing the full string.
        /// </summary>
        /// <remarks>
        ///     I should just mix this in as an interface - but no multiple inheritance!
        /// </remarks>
        /// <param name="textBlock">
        ///     The <see cref="TextBlock" />.
        /// </param>
        public static void AddTooltipIfTrimmed(TextBlock textBlock)
        {
            AddTooltipIfTrimmedImp(textBlock, EventArgs.Empty);
        }

        /// <summary>
        ///     Only, keep an eye on <code>SizeChanged</code> and <code>Text</code> changes.
        /// </summary>
        /// <param name="textBlock">
        ///     The <see cref="TextBlock" />.
        /// </param>
        public static void AddTooltipIfTrimmedOnChanged(TextBlock textBlock)
        {
            AddTooltipIfTrimmedOnChanged(textBlock, true);
        }

        /// <summary>
        ///     And, being optional on our initial check.
        /// </summary>
        /// <param name="textBlock">
        ///     The <see cref="TextBlock" />.
        /// </param>
        /// <param name="checkNow">
        ///     The check Now.
        /// </param>
        public static void AddTooltipIfTrimmedOnChanged(TextBlock textBlock, bool checkNow)
        {
            // The size subscription stays attached for the lifetime of the text block; the text
            // subscription is detached while the block is unloaded and attached again when it loads.
            textBlock.SizeChanged += AddTooltipIfTrimmedImp;
            var dpd = DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock));
            dpd.AddValueChanged(textBlock, AddTooltipIfTrimmedImp);
            textBlock.Unloaded += OnTextBlockUnloaded;
            textBlock.Loaded += OnTextBlockLoaded;
            // Pass false to defer the first check until the first size or text change.
            if (checkNow)
            {
                AddTooltipIfTrimmed(textBlock);
            }
        }

        private static void OnTextBlockUnloaded(object sender, RoutedEventArgs e)
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock));
            dpd.RemoveValueChanged(sender, AddTooltipIfTrimmedImp);
        }

        private static void OnTextBlockLoaded(object sender, RoutedEventArgs e)
        {
            var dpd = DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock));
            dpd.RemoveValueChanged(sender, AddTooltipIfTrimmedImp);
            dpd.AddValueChanged(sender, AddTooltipIfTrimmedImp);
        }

        /// <summary>
        /// Measures the untrimmed text at the block's current size and sets the full text as the
        /// tooltip only when it cannot fit.
        /// </summary>
        private static void AddTooltipIfTrimmedImp(object sender, EventArgs e)
        {
            var textBlock = sender as TextBlock;
            if (textBlock == null)
            {
                return;
            }

            var formattedText = GetFormattedText(textBlock);
            // Trimming is turned off so the measurement reports the full size of the text, not the
            // trimmed size.
            formattedText.Trimming = TextTrimming.None;
            double textHeight = textBlock.ActualHeight - textBlock.Padding.Top - textBlock.Padding.Bottom;
            double textWidth = textBlock.ActualWidth - textBlock.Padding.Left - textBlock.Padding.Right;
            // Clamped to 1 because a zero or negative width, such as before layout, cannot be used
            // as a wrap width.
            formattedText.MaxTextWidth = Math.Max(textWidth, 1);

            if (!string.IsNullOrEmpty(textBlock.Text))
            {
                // The tolerance of .0001 absorbs rounding so text that fits exactly is not flagged
                // as trimmed.
                if (formattedText.Height > textHeight || formattedText.Width > textWidth + .0001 || formattedText.MinWidth > textWidth + .0001)
                {
                    textBlock.ToolTip = textBlock.Text;
                    return;
                }
            }
            // remove the tooltip if we're not trimmmed
            textBlock.ToolTip = null;
        }

        public static FormattedText GetFormattedText(TextBlock textBlock)
        {
            // Measured in the current culture and with the block's own font settings, so the
            // result matches what is rendered.
            return new FormattedText(
                textBlock.Text,
                CultureInfo.CurrentCulture,
                textBlock.FlowDirection,
                new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                textBlock.FontSize,
                textBlock.Foreground);
        }
        #endregion
    }
}
