/*
 * One-way binding converter that shows a tree item in italics when a bound flag is true and in the
 * normal style otherwise.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SyneLin.MprlClient.View
{
    [ValueConversion(typeof(bool), typeof(FontStyle))]
    public class TreeItemFontStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(FontStyle))
                throw new InvalidOperationException("The target must be a FontStyle");

            // The value must be a boxed bool; null or any other type makes the cast throw.
            if (!(bool)value)
                return FontStyles.Normal;
            else
                return FontStyles.Italic;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
