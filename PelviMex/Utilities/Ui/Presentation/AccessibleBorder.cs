/*
 * A Border with an IsHighContrast dependency property, so styles and triggers can change its look.
 * The value is true unless it is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelviMex.Utilities.Ui.Presentation
{
    /// <summary>
    /// Accessible border
    /// </summary>
    public class AccessibleBorder : Border
    {
        /// <summary>
        /// Is a high contrast border?
        /// </summary>
        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }

        /// <summary>
        /// Registered with a default of true, so a border with no setting is treated as high
        /// contrast.
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleBorder), new UIPropertyMetadata(true));
    }
}
