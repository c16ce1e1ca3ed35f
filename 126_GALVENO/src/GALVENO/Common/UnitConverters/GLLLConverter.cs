/*
 * Converts metric volume values to the cube of the selected Size unit for WPF bindings, and parses
 * text back to metric. Convert accepts a double, or a string under the "parseString" parameter. It
 * scales by the cubed Size factor and snaps tiny results to zero. The parameter then selects the
 * raw number, a cubed unit sign, or text from the StraightConverter formatting helpers.
 * ConvertBack parses in the thread culture and scales by the cubed reverse factor.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Volume metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class GLLLConverter : IValueConverter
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

            // Non-double input other than parseable text under "parseString" yields null,
            // including for sign requests.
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

            // Formatting always uses the thread culture, not the binding's culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // Cubing the factor: if Convert(Size, 1) returns 10, the multiplier is 1000, and 0.002
            // becomes 2.
            double divider = Math.Pow(UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Size, 1), 3);
            double convertedValue = divider * (double)value;

            // Results such as 5e-13 become 0 so that they display as plain zero.
            if (Math.Abs(convertedValue) < 1e-12)
            {
                convertedValue = 0;
            }

            // A non-string, non-null parameter makes this cast throw InvalidCastException.
            if ((string)parameter == "double")
            {
                return convertedValue;
            }

            if (parameter != null)
            {
                // Substring match, so combined parameters also take this G15 path.
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return StraightConverter.FormatMetricValue(convertedValue, culture);
                }

                if (parameter.ToString() == "signOnly")
                {
                    // The "3" suffix marks the cube.
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Size).SelectedUnit.Sign + "3";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Size);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>3</sup>";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>3</sup>";
                    }
                }

                // Uses the token after "CustomFormat"; an absent token gives general formatting.
                if (parameter.ToString().Contains("CustomFormat"))
                {
                    string format = StraightConverter.GetCustomFormat(parameter.ToString());
                    return StraightConverter.FormatMetricValue(convertedValue, format, culture);
                }
            }

            // Default text is rounded to the decimals set for Size.
            return StraightConverter.FormatMetricValue(convertedValue, GALVENO.Units.UnitsEnum.Size, culture);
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
            // Precondition: value must be non-null, since ToString is called without a check.
            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // With the reverse factor at 0.1, the multiplier is 0.001, so an entry of 2 is
                // stored as 0.002.
                double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Size, 1), 3);
                return convertedValue * divider;
            }
            else
            {
                // UnsetValue signals failed parsing, so the binding does not update the source.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
