/*
 * Maps a module name through a fixed dictionary to an application resource key, then fetches that
 * resource as a DrawingImage. Each failed step throws its own exception type: wrong input type,
 * empty name, unmapped name, or a resource that is missing or not a drawing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using PrideZa.Launcher.Exceptions;

namespace PrideZa.Launcher.Converters;

/// <summary>
/// Converts a module name string to a DrawingImage resource.
/// </summary>
public class ModuleToImageConverter : IValueConverter
{
    // Map of module names to resource keys
    private static readonly Dictionary<string, string> ModuleImageMap = new()
    {
        { "Connection", "C_Application_Connection_64x64" },
        { "MemberConcrete", "M_Application_Member_64x64" },
        { "MemberSteel", "M_Application_Member_64x64" },
        { "ConnectionLibrary", "C_connection_library_64x64" },
        { "Detail", "D_Application_Detail_64x64" },
        { "Rcs", "R_Application_RCS_64x64" },
        { "Beam", "B_Application_Beam_64x64" },
        { "Checkbot", "CH_Application_Checkbot_64x64" },
        { "Viewer", "V_Application_Viewer_64x64" }
    };

    /// <inheritdoc />
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not string moduleName)
        {
            throw new InvalidModuleTypeException(value!.GetType());
        }

        // A null value never reaches this check, because the type pattern above rejects it first.
        if (string.IsNullOrEmpty(moduleName))
        {
            throw new EmptyModuleNameException();
        }

        // Lookup uses the default case-sensitive comparer, so "Beam" resolves while "beam" throws.
        if (!ModuleImageMap.TryGetValue(moduleName, out string? resourceKey))
        {
            throw new ModuleImageNotFoundException(moduleName);
        }

        // Resources are read from Application.Current at conversion time, so the application
        // dictionary must already hold the key; MemberConcrete and MemberSteel share one key and
        // therefore one image.
        if (Application.Current.Resources[resourceKey] is not DrawingImage resource)
        {
            throw new ModuleResourceNotFoundException(resourceKey);
        }

        return resource;
    }

    /// <inheritdoc />
    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
