namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    /// <summary>
    /// A custom accessible image
    /// </summary>
    public class AccessibleImage : Image
    {
        /// <summary>
        /// Dependency property for high contrast
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleImage), new UIPropertyMetadata(true));

        /// <summary>
        /// Gets or sets a value indicating whether the image should display in high contrast
        /// </summary>
        public bool IsHighContrast
        {
            // Defaults to true, so images are treated as high contrast unless it is set to false.
            get { return (bool)this.GetValue(IsHighContrastProperty); }
            set { this.SetValue(IsHighContrastProperty, value); }
        }
    }
}
