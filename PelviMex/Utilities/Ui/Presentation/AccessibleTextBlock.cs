namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    /// <summary>
    /// A custom accessible text block
    /// </summary>
    public class AccessibleTextBlock : TextBlock
    {
        /// <summary>
        /// Dependency property for high contrast
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleTextBlock), new UIPropertyMetadata(true));

        /// <summary>
        /// Gets or sets a value indicating whether the text should display in high contrast mode
        /// </summary>
        public bool IsHighContrast
        {
            // Defaults to true, so text blocks are treated as high contrast unless it is set to
            // false.
            get { return (bool)this.GetValue(IsHighContrastProperty); }
            set { this.SetValue(IsHighContrastProperty, value); }
        }
    }
}
