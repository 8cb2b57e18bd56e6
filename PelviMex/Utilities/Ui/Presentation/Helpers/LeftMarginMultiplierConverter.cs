/*
 * Turns a TreeViewItem into a left-only margin that grows with nesting depth, so each level is
 * indented by a fixed Length.
 */
namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class LeftMarginMultiplierConverter : IValueConverter
    {
        public double Length { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var item = value as TreeViewItem;
            if (item == null)
            {
                return new Thickness(0);
            }

            // With Length 19, an item at depth 2 gets a left margin of 38; any value that is not a
            // TreeViewItem gets zero.
            return new Thickness(this.Length * item.GetDepth(), 0, 0, 0);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
