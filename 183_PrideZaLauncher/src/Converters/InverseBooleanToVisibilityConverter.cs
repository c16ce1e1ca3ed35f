using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PrideZa.Launcher.Converters;

/// <summary>
///  Converts a Boolean value to a Visibility value, with the inverse result
///  of <see cref="BooleanToVisibilityConverter"/>.
///</summary>
public class InverseBooleanToVisibilityConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Non-bool input, including null, shows the element.
        if (value is bool booleanValue)
        {
            return booleanValue ? Visibility.Collapsed : Visibility.Visible;
        }

        return Visibility.Visible;
    }

    /// <inheritdoc />
    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Hidden and Collapsed both map back to true.
        return value is Visibility visibility && visibility != Visibility.Visible;
    }
}
