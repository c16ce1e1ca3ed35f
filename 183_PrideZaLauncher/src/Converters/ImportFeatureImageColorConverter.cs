/*
 * Picks a brush by hover state and hands a drawing image plus that brush to a shared
 * ImageColorConverter instance. Values arrive from a WPF multi-binding in the order image, hover
 * flag, hover brush and an optional default brush.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.UI.Common.UI.Converters;

namespace PrideZa.Launcher.Converters;

/// <summary>
/// Converts image, hover state, and brush to a colored image.
/// </summary>
public class ImportFeatureImageColorConverter : IMultiValueConverter
{
    private readonly ImageColorConverter imageColorConverter = new();

    /// <inheritdoc />
    public object? Convert(object?[] values, Type targetType, object? parameter, CultureInfo culture)
    {
        if (values.Length < 3 || values[0] == null)
        {
            return null;
        }

        // Any first value that is not a DrawingImage yields null, so the binding shows no image.
        if (values[0] is not DrawingImage image)
        {
            return null;
        }

        bool isHovered = false;
        if (values[1] is bool hovered)
        {
            isHovered = hovered;
        }

        var hoverBrush = values[2] as SolidColorBrush;
        var defaultBrush = values.Length > 3 ? values[3] as SolidColorBrush : null;

        // Example: values {image, true, red, grey} select red, while {image, false, red} has no
        // fourth entry and so passes a null brush.
        var selectedBrush = isHovered ? hoverBrush : defaultBrush;

        return imageColorConverter.Convert(image, targetType, selectedBrush, culture);
    }

    /// <inheritdoc />
    public object[] ConvertBack(object? value, Type[] targetTypes, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
