/*
 * Converts metric values of a cubed length quantity to the selected Length unit for WPF bindings,
 * and parses text back to metric. Convert accepts a double, or a string under "parseString". It
 * scales by the cubed Length factor and snaps magnitudes under 1e-14 to zero. The parameter then
 * chooses the raw number, a cubed sign, or text from the StraightConverter helpers. ConvertBack
 * parses in the thread culture and scales by the cubed reverse Length factor.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Line3 metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLLLConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // This is called with null values when green (dimmed) decimal separator is displayed in text boxes
                return null;
            }

            // Other value types yield null, so sign requests also need a double or parseable text.
            if (value.GetType() != typeof(double))
            {
                if (value.GetType() == typeof(string) && parameter != null && parameter.ToString().Contains("parseString"))
                {
                    double parsed;
                    if (!double.TryParse((string)value, out parsed))
                    {
                        return null;
                    }

                    value = parsed;
                }
                else
                {
                    return null;
                }
            }

            // The binding's culture is overridden by the thread culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // If Convert(Length, 1) is 100, the multiplier is 1e6, and 3e-6 becomes 3.
            double divider = Math.Pow(UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Length, 1), 3);
            var convertedValue = divider * (double)value;

            // This threshold is tighter than the 1e-12 used for area and volume; a value of 5e-13
            // stays nonzero here.
            if (Math.Abs(convertedValue) < 1e-14)
            {
                convertedValue = 0;
            }

            // The cast requires a string or null parameter; "double" skips formatting.
            if ((string)parameter == "double")
            {
                return convertedValue;
            }

            if (parameter != null)
            {
                // These exact-match checks come before the substring checks, so "signOnly" is
                // never treated as a format request.
                if (parameter.ToString() == "signOnly")
                {
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length).SelectedUnit.Sign + "3";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>3</sup>";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>3</sup>";
                    }
                }

                // Formats with G15 and removes the minus sign from negative zero.
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return StraightConverter.FormatMetricValue(convertedValue, culture);
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // Takes the word following "CustomFormat" as the .NET format string.
                    string format = StraightConverter.GetCustomFormat(parameter.ToString());
                    return StraightConverter.FormatMetricValue(convertedValue, format, culture);
                }
            }

            // Rounds to the decimals configured for Length.
            return StraightConverter.FormatMetricValue(convertedValue, GALVENO.Units.UnitsEnum.Length, culture);
        }

        /// <summary>
        /// Converts the specified value back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Original value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Precondition: value must be non-null, because ToString is called directly.
            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // Cubing the reverse factor mirrors Convert; with a reverse factor of 0.01, an
                // entry of 3 becomes 3e-6.
                double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Length, 1), 3);
                return convertedValue * divider;
            }
            else
            {
                // Returning UnsetValue leaves the source unchanged when the text is not a number.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
