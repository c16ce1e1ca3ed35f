/*
 * Turns a module name into its drawing image through ModuleToImageConverter, then passes it with a
 * hover-dependent brush to ImageColorConverter. The binding order is name, hover flag, hover
 * brush, default brush.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.UI.Common.UI.Converters;

namespace PrideZa.Launcher.Converters;

/// <summary>
/// Converts a module name to an image and applies a color to it.
/// </summary>
public class ModuleImageColorMultiConverter : IMultiValueConverter
{
    private readonly ModuleToImageConverter moduleConverter = new();
    private readonly ImageColorConverter colorConverter = new();

    /// <inheritdoc />
    public object? Convert(object?[] values, Type targetType, object? parameter, CultureInfo culture)
    {
        // At least three values are required, even though the default brush sits in an optional
        // fourth slot.
        if (values.Length < 3 || values[0] is not string moduleName)
        {
            return null;
        }

        // Exceptions from the module converter for unmapped names or missing resources are not
        // caught here, so they reach the binding.
        object imageSource = moduleConverter.Convert(moduleName, typeof(DrawingImage), null, culture);

        bool isHovered = values.Length > 1 && values[1] is bool hovered && hovered;
        SolidColorBrush? selectedBrush = null;

        // A brush of the wrong type leaves selectedBrush null rather than falling back to the
        // other brush; for example, hovered with a non-brush third value passes null.
        if (isHovered && values.Length > 2)
        {
            if (values[2] is SolidColorBrush hoverBrush)
            {
                selectedBrush = hoverBrush;
            }
        }
        else if (!isHovered && values.Length > 3)
        {
            if (values[3] is SolidColorBrush defaultBrush)
            {
                selectedBrush = defaultBrush;
            }
        }

        return colorConverter.Convert(imageSource, targetType, selectedBrush, culture);
    }

    /// <inheritdoc />
    public object[] ConvertBack(object? value, Type[] targetTypes, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
