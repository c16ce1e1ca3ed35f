/*
 * Maps CheckResult values to image sources, using entries the converter itself holds as a
 * dictionary of Image objects keyed by result.
 */
using GALVENO.Results.Checks;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Converter for an image to display <see cref="CheckResult"/>.
    /// </summary>
    [ValueConversion(typeof(CheckResult), typeof(ImageSource))]
    public sealed class CheckStatusImageConverter : Dictionary<CheckResult, Image>, IValueConverter
    {
        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Image image;
            // A value that is not a CheckResult, or has no entry, returns UnsetValue, so the
            // binding falls back to its FallbackValue or the property default.
            if (value is CheckResult && this.TryGetValue((CheckResult)value, out image))
            {
                return image.Source;
            }

            return DependencyProperty.UnsetValue;
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
