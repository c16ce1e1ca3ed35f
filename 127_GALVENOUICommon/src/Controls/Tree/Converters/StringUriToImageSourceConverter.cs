/*
 * Loads a 16x16 image from a string path for bindings whose target type is exactly ImageSource.
 * Empty or non-string values, other target types and any exception while loading all give null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.UI.Common.Controls.Tree.Helpers;

namespace GALVENO.UI.Common.Controls.Tree.Converters;

[ValueConversion(typeof(string), typeof(ImageSource))]
public class StringUriToImageSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        string path = value as string;
        if (path != null && !string.IsNullOrEmpty(path) && targetType == typeof(ImageSource))
        {
            try
            {
                return ImageSourceHelper.GetImageSourceFromURI(path, IconSize.S16x16);
            }
            catch
            {
                // Any loading failure, such as a malformed path, shows no image instead of
                // breaking the binding.
                return null;
            }
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
