/*
 * Converts metric values of a squared-length-per-metre quantity to the selected Length unit
 * squared for WPF bindings, and parses text back to metric. Convert accepts a double, or a string
 * under "parseString". It scales by the squared Length factor and clamps magnitudes under 1e-12 to
 * zero. The parameter then chooses the raw number, a sign ending in "/m", or text from the
 * StraightConverter helpers. ConvertBack parses in the thread culture and applies the squared
 * reverse factor.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Line2/Length metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLL_LConverter : IValueConverter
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

            // Values other than a double, or parseable text under "parseString", yield null, even
            // for sign requests.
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

            // Formatting uses the thread culture instead of the binding's culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // Only the length part is scaled: if Convert(Length, 1) is 10, the multiplier is 100,
            // so 0.03 becomes 3, while the "/m" part is not converted.
            double divider = Math.Pow(UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Length, 1), 2);
            double convertedValue = divider * (double)value;

            // Products like 4e-13 become 0 for the "double", custom and default outputs.
            if (Math.Abs(convertedValue) < 1e-12)
            {
                convertedValue = 0;
            }

            // The parameter must be null or a string for this cast.
            if ((string)parameter == "double")
            {
                return convertedValue;
            }

            if (parameter != null)
            {
                if (parameter.ToString().Contains("NoFormat"))
                {
                    // This path formats the product directly rather than convertedValue, so values
                    // under 1e-12 keep their tiny G15 text instead of showing 0.
                    return StraightConverter.FormatMetricValue(divider * (double)value, culture);
                }

                if (parameter.ToString() == "signOnly")
                {
                    // The unit sign gets "2/m", meaning squared unit per metre.
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length).SelectedUnit.Sign
                           + "2/m";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>2</sup>/m";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>2</sup>/m";
                    }
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // Uses the token following "CustomFormat" in the parameter.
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
            // Precondition: value must be non-null, because ToString is called on it directly.
            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // Squaring the reverse Length factor mirrors Convert; the per-metre part is left
                // unscaled.
                double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Length, 1), 2);
                return convertedValue * divider;
            }
            else
            {
                // Unparseable text returns UnsetValue, so the bound source keeps its value.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
