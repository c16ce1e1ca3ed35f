/*
 * Shows an element only when a bound enum value matches one of the names listed in the converter
 * parameter, and collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.UI.Common.Converters
{
    /// <summary>
    /// Convert Enum to Visibility
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(bool))]
    public class EnumToVisibilityConverter : IValueConverter
    {
        private static IValueConverter instance;
        public static IValueConverter Instance
        {
            get { return instance ?? (instance = new EnumToVisibilityConverter()); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var testValue = parameter as string;
            // Without a string parameter there is nothing to match against, so the element stays
            // hidden.
            if (testValue == null) return Visibility.Collapsed;

            // Comma- or |-separated values
            foreach (var name in testValue.Split(new[] { ',', '|' }, System.StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray())
            {
                try
                {
                    // Names are parsed case-sensitively against the value's own enum type; for
                    // example, value Mode.B with parameter "A | B" tries A (no match), then B,
                    // which equals the value and yields Visible.
                    var testValueInstance = Enum.Parse(value.GetType(), name, false);
                    if (value.Equals(testValueInstance))
                        return Visibility.Visible;
                }
                catch
                {
                    continue; // Unparsable (does not exist) testValue - next one please
                }
            }
            // Reached when no name matched, including when value is null or not an enum, since
            // those make every parse throw and each name is skipped.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
