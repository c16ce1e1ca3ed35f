/*
 * Looks up an application-wide drawing resource for each ProjectType. It throws ArgumentException
 * for enum values outside the switch and for any input that is not a ProjectType, including null.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Converters
{
    public class ProjectTypeToIconConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value is ProjectType projectType)
            {
                // The resource is returned without a type check, unlike ModuleToImageConverter,
                // and BIM uses a key that the module map does not contain.
                return projectType switch
                {
                    ProjectType.Con => Application.Current.Resources["C_Application_Connection_64x64"],
                    ProjectType.Det => Application.Current.Resources["D_Application_Detail_64x64"],
                    ProjectType.RCS => Application.Current.Resources["R_Application_RCS_64x64"],
                    ProjectType.Beam => Application.Current.Resources["B_Application_Beam_64x64"],
                    ProjectType.BIM => Application.Current.Resources["B_Application_BIM_64x64"],
                    _ => throw new ArgumentException($"Unsupported project type: {projectType}", nameof(value))
                };
            }
            else
            {
                // The message names the received type, or null when no value came in.
                throw new ArgumentException($"Expected value of type {typeof(ProjectType)}, but got {value?.GetType()?.Name ?? "null"}", nameof(value));
            }
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
