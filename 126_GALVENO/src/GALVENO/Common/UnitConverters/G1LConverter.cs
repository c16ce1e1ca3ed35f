/*
 * Converts metric values of an inverse size quantity into the selected Size unit for WPF bindings,
 * and parses edited text back to metric. Convert accepts a double, or a string when the parameter
 * contains "parseString". It scales the value by the reciprocal of the Size factor, then lets the
 * parameter choose among the raw number, a unit sign, or text formatted through the shared
 * StraightConverter helpers. ConvertBack parses text in the thread culture and applies the
 * reciprocal of the reverse Size factor.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    [ValueConversion(typeof(double), typeof(string))]
    public class G1LConverter : IValueConverter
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

            // Any other value type yields null, so "signOnly" and "htmlSign" requests also return
            // null unless the value is a double or parseable text.
            if (value.GetType() != typeof(double))
            {
                if (value.GetType() == typeof(string) && parameter != null && parameter.ToString().Contains("parseString"))
                {
                    double parsed;
                    // This overload parses with the current culture; unparseable text yields null
                    // rather than an exception.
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

            // The binding's culture argument is ignored, so all formatting follows the thread
            // culture.
            culture = Thread.CurrentThread.CurrentCulture;

            // Inverse unit: if Convert(Size, 1) returns 1000, divider is 0.001 and a value of 5
            // becomes 0.005.
            double divider = 1 / UnitDataControler.Instance.Convert(GALVENO.Units.UnitsEnum.Size, 1);
            double convertedValue = divider * (double)value;

            // Tiny results such as 3e-13 are snapped to 0 so they show as zero instead of in
            // exponent form.
            if (Math.Abs(convertedValue) < 1e-12)
            {
                convertedValue = 0;
            }

            // The cast requires parameter to be null or a string; any other type throws
            // InvalidCastException.
            if ((string)parameter == "double")
            {
                return convertedValue;
            }

            if (parameter != null)
            {
                // This is a substring test, so "parseString NoFormat" also matches; it formats
                // with G15 and drops the minus sign from negative zero.
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return StraightConverter.FormatMetricValue(convertedValue, culture);
                }

                if (parameter.ToString() == "signOnly")
                {
                    return UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Size).SelectedUnit.Sign + "-1";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    IUnitsDataItem udi = UnitDataControler.Instance.UnitDataObject(GALVENO.Units.UnitsEnum.Size);
                    if (udi.SelectedUnit.HtmlSign != null)
                    {
                        return udi.SelectedUnit.HtmlSign + "<sup>-1</sup>";
                    }
                    else
                    {
                        return udi.SelectedUnit.Sign + "<sup>-1</sup>";
                    }
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // For "CustomFormat F3" the format is "F3"; if no token follows, the empty
                    // format gives general formatting.
                    string format = StraightConverter.GetCustomFormat(parameter.ToString());
                    return StraightConverter.FormatMetricValue(convertedValue, format, culture);
                }
            }

            // The default path rounds to the decimals configured for Size.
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
            if (value == null)
            {
                // This is called with null values when green (dimmed) decimal separator is displayed in text boxes
                return null;
            }

            string txt = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;
            double convertedValue;
            if (double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out convertedValue))
            {
                // When ConvertBack(Size, 1) is the reciprocal of Convert(Size, 1), this multiplier
                // undoes the scaling done in Convert.
                double divider = 1 / UnitDataControler.Instance.ConvertBack(GALVENO.Units.UnitsEnum.Size, 1);
                return convertedValue * divider;
            }
            else
            {
                // UnsetValue tells the binding the text could not be converted, so the source
                // keeps its value.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
