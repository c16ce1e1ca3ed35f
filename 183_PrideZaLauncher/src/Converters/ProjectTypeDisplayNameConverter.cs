/*
 * Turns a ProjectType into an uppercase label for display, so Con becomes CONNECTION.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Converters;

public class ProjectTypeDisplayNameConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // The value is unboxed directly, so the binding must supply a ProjectType.
        var projectType = (ProjectType)value!;

        // Enum members without an entry here fall back to their own name before being uppercased.
        var displayName = projectType switch
        {
            ProjectType.Con => "Connection",
            ProjectType.BIM => "BIM",
            ProjectType.Det => "Detail",
            ProjectType.RCS => "RCS",
            ProjectType.Beam => "Beam",
            _ => projectType.ToString()
        };

        return displayName.ToUpperInvariant();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
