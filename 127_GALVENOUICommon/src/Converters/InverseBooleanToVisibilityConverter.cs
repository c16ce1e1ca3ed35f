/*
 * Maps a bool to Visibility in reverse: true collapses the element and false shows it.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Converts <see cref="Boolean"/> space to <see cref="System.Windows.Visibility"/>
    /// </summary>
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any non-bool value counts as false, which makes the element Visible.
            var boolValue = value is bool ? (bool)value : default(bool);

            return boolValue ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Visible gives false; Hidden and Collapsed both give true; a non-Visibility value
            // gives false.
            bool boolValue = value is System.Windows.Visibility

                ? (System.Windows.Visibility)value == System.Windows.Visibility.Visible ? false : true
                : default(bool);

            return boolValue;
        }
    }
}
