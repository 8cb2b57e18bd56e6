/*
 * A Button with dependency properties for high-contrast mode and for the disabled, hover and
 * pressed brushes, so its template can bind to them instead of Button's own hover and pressed
 * state. Only IsHighContrast has a default, which is true. The brushes are registered without
 * metadata, so they stay null until set. Every property is a thin wrapper over GetValue and
 * SetValue, with no further logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelviMex.Utilities.Ui.Presentation
{
    /// <summary>
    /// Instead of button's internal IsMouseHover - a more accurate for our hover cases
    /// as well as button's internal IsPressed which is no more
    /// works on high contrast mode (was used DataTrigger that used Background of the button)
    /// </summary>
    public class AccessibleButton : Button
    {
        /// <summary>
        /// Defaults to true like AccessibleBorder's property of the same name, but it is registered
        /// separately for this type.
        /// </summary>
        public bool IsHighContrast
        {
            get { return (bool)GetValue(IsHighContrastProperty); }
            set { SetValue(IsHighContrastProperty, value); }
        }

        /// <summary>
        /// Reads back null until a style or markup sets it, so a template bound to it draws no
        /// brush in that state.
        /// </summary>
        public Brush DisabledBorderBrush
        {
            get { return (Brush)GetValue(DisabledBorderBrushProperty); }
            set { SetValue(DisabledBorderBrushProperty, value); }
        }

        public Brush DisabledForeground
        {
            get { return (Brush)GetValue(DisabledForegroundProperty); }
            set { SetValue(DisabledForegroundProperty, value); }
        }

        public Brush DisabledBackground
        {
            get { return (Brush)GetValue(DisabledBackgroundProperty); }
            set { SetValue(DisabledBackgroundProperty, value); }
        }

        /// <summary>
        /// The hover and pressed brushes are plain values; the template decides when each one
        /// applies.
        /// </summary>
        public Brush HoverBackground
        {
            get { return (Brush)GetValue(HoverBackgroundProperty); }
            set { SetValue(HoverBackgroundProperty, value); }
        }

        public Brush HoverBorderBrush
        {
            get { return (Brush)GetValue(HoverBorderBrushProperty); }
            set { SetValue(HoverBorderBrushProperty, value); }
        }

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }

        public Brush PressedBorderBrush
        {
            get { return (Brush)GetValue(PressedBorderBrushProperty); }
            set { SetValue(PressedBorderBrushProperty, value); }
        }

        /// <summary>
        /// Each registered name must match its wrapper property, because XAML and bindings set the
        /// value through the dependency property and bypass the wrapper.
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleButton), new UIPropertyMetadata(true));

        /// <summary>
        /// Registered without metadata, so the default value is null.
        /// </summary>
        public static readonly DependencyProperty DisabledBorderBrushProperty =
            DependencyProperty.Register("DisabledBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty DisabledForegroundProperty =
            DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty DisabledBackgroundProperty =
            DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty HoverBackgroundProperty =
            DependencyProperty.Register("HoverBackground", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty HoverBorderBrushProperty =
            DependencyProperty.Register("HoverBorderBrush", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty PressedBackgroundProperty =
            DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(AccessibleButton));

        public static readonly DependencyProperty PressedBorderBrushProperty =
            DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(AccessibleButton));
    }
}
