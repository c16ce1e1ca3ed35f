/*
 * Converts metric values of a fourth-power length quantity to the selected Length unit for WPF
 * bindings, and parses text back to metric. Convert accepts a double, or a string under
 * "parseString". It multiplies by the Length factor raised to the fourth power and snaps
 * magnitudes under 1e-16 to zero. The parameter then picks the raw number, a sign with "4", or
 * text from the StraightConverter helpers. ConvertBack parses in the thread culture and applies
 * the fourth power of the reverse factor.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Line4 metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLLLLConverter : IValueConverter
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
            // A null value yields an empty string here, while unsupported or unparseable values
            // below yield null.
            if (value == null)
            {
                // This is called with null values when green (dimmed) decimal separator is displayed in text boxes
                return string.Empty;
            }

            // Only a double, or a string parsed under "parseString", continues past this check.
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

            // All later formatting uses the thread culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // If Convert(Length, 1) is 10, the multiplier is 10^4 = 10000, so 0.0002 becomes 2.
            double divider = Math.Pow(UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Length, 1), 4);
            var convertedValue = divider * (double)value;

            // The threshold of 1e-16 keeps smaller fourth-power magnitudes, such as 1e-14,
            // nonzero.
            if (Math.Abs(convertedValue) < 1e-16)
            {
                convertedValue = 0;
            }

            // The parameter must be null or a string; any other type throws InvalidCastException
            // here.
            if ((string)parameter == "double")
            {
                return convertedValue;
            }

            if (parameter != null)
            {
                // As a substring match, this is checked before the exact sign requests, so a
                // parameter containing "NoFormat" always formats the number.
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return StraightConverter.FormatMetricValue(convertedValue, culture);
                }

                if (parameter.ToString() == "signOnly")
                {
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length).SelectedUnit.Sign + "4";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Length);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>4</sup>";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>4</sup>";
                    }
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // Uses the token after "CustomFormat", for example "E3".
                    string format = StraightConverter.GetCustomFormat(parameter.ToString());
                    return StraightConverter.FormatMetricValue(convertedValue, format, culture);
                }
            }
            
            // The default path rounds to the Length decimals.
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
            // Precondition: value must be non-null, since ToString is called on it directly.
            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // Raising the reverse factor to the fourth power mirrors Convert.
                double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Length, 1), 4);
                return convertedValue * divider;
            }
            else
            {
                // UnsetValue reports that parsing failed, so the binding keeps the source value.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
