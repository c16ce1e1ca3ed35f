/*
 * Converts metric values of a sixth-power length quantity to the selected Length unit for WPF
 * bindings, and parses text back to metric. Convert accepts a double, or a string under
 * "parseString". It multiplies by the Length factor raised to the sixth power, and each output
 * branch computes that product itself. Unlike the lower-power converters, it does not snap small
 * results to zero. ConvertBack parses in the thread culture and applies the sixth power of the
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
    /// Converter for Line6 metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLLLLLLConverter : IValueConverter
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

            // Anything but a double, or parseable text under "parseString", yields null, including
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

            // The binding's culture is replaced by the thread culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // If Convert(Length, 1) is 10, the multiplier is 10^6, so 2e-6 becomes 2.
            double divider = Math.Pow(UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Length, 1), 6);

            // With no near-zero clamp, a product such as 1e-20 is returned or formatted as it is.
            if ((string)parameter == "double")
            {
                return divider * (double)value;
            }

            if (parameter != null)
            {
                // G15 formatting through a substring match, so combined parameters also land here.
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return StraightConverter.FormatMetricValue(divider * (double)value, culture);
                }

                if (parameter.ToString() == "signOnly")
                {
                    // The "6" suffix marks the sixth power.
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length).SelectedUnit.Sign + "6";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>6</sup>";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>6</sup>";
                    }
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // The word after "CustomFormat" becomes the .NET format string.
                    string format = StraightConverter.GetCustomFormat(parameter.ToString());
                    return StraightConverter.FormatMetricValue(divider * (double)value, format, culture);
                }
            }

            // Rounds to the decimals configured for Length; the rounding there turns very small
            // products into 0.
            return StraightConverter.FormatMetricValue(divider * (double)value, GALVENO.Units.UnitsEnum.Length, culture);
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
            // Precondition: value must be non-null, since ToString is called directly.
            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // The sixth power of the reverse factor mirrors the scaling in Convert.
                double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Length, 1), 6);
                return convertedValue * divider;
            }
            else
            {
                // Parse failure returns UnsetValue, so the source is not updated.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
