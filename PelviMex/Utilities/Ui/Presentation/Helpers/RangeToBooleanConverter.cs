/*
 * Maps a numeric value to true when it is at most 40; for example, 40 gives true and 40.5 gives
 * false.
 */
namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class RangeToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, or the unboxing cast throws.
            return (double)value <= 40;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("This converter does not support backwards conversion");
        }
    }
}
