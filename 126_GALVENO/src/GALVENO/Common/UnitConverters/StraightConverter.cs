using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// This is the base class for light metric converters.
    /// </summary>
    public class StraightConverter : IValueConverter
    {
        /// <summary>
        /// Stores metric kind for each converter.
        /// </summary>
        public GALVENO.Units.UnitsEnum Key { get; protected set; }

        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // WPF may pass null here, so null is handed back unchanged rather than formatted.
            if (value == null)
            {
                // This is called with null values when green (dimmed) decimal separator is displayed in text boxes
                return null;
            }

            // The culture WPF passes in is replaced by the thread culture, so the text follows the
            // application's culture setting and not the element's language.
            culture = Thread.CurrentThread.CurrentCulture;

            if (value.GetType() != typeof(double))
            {
                if (value.GetType() == typeof(string) && parameter != null && parameter.ToString().Contains("parseString"))
                {
                    if (!double.TryParse((string)value, NumberStyles.Float | NumberStyles.AllowThousands, culture, out double parsedValue))
                    {
                        return null;
                    }

                    value = parsedValue;
                }
                else
                {
                    return null;
                }
            }

            double metricValue = (double)value;

            // Values under 1e-12 in magnitude are treated as exact zero, so floating-point noise
            // does not show up in the "double" result.
            double convertedValue = ConvertValue(metricValue);

            if (Math.Abs(convertedValue) < 1e-12)
            {
                convertedValue = 0;
            }

            // Exact parameter values ("double", "signOnly", "htmlSign") are matched first. Other
            // parameters are searched for the "NoFormat" and "CustomFormat" keywords, and
            // "NoFormat" wins if both are present.
            if (parameter != null)
            {
                switch (parameter.ToString())
                {
                    case "double":
                        return convertedValue;

                    case "signOnly":
                        return GetSign(UnitDataControler.Instance.UnitDataObject(Key));

                    case "htmlSign":
                        return GetHtmlSign(UnitDataControler.Instance.UnitDataObject(Key));

                    default:
                        if (parameter.ToString().Contains("NoFormat"))
                        {
                            // The raw metric value is passed here, not convertedValue, because
                            // Format converts it again itself.
                            return Format(metricValue, false, culture);
                        }

                        if (parameter.ToString().Contains("CustomFormat"))
                        {
                            string format = GetCustomFormat(parameter.ToString());
                            return Format(metricValue, true, culture, format);
                        }

                        break;
                }
            }

            // Equals is used because NaN == NaN is false. A NaN input shows as "-" only on the
            // default path; the parameter branches above return before this check.
            if (metricValue.Equals(double.NaN))
            {
                return "-";
            }
                
            return Format(metricValue, true, culture);
        }

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">Value in metric units</param>
        /// <returns>Value converted to selected unit.</returns>
        protected virtual double ConvertValue(double value)
        {
            return UnitDataControler.Instance.Convert(Key, value);
        }

        /// <summary>
        /// Converts the specified value back.
        /// </summary>
        /// <param name="value">Value in selected units.</param>
        /// <returns>Value converted to metric.</returns>
        protected virtual double ConvertValueBack(double value)
        {
        return UnitDataControler.Instance.ConvertBack(Key, value);
        }


        /// <summary>
        /// Gets the sign from selected unit.
        /// </summary>
        /// <param name="udi">An IUnitsDataItem.</param>
        /// <returns>The sign.</returns>
        protected virtual string GetSign(IUnitsDataItem udi)
        {
        return udi.SelectedUnit.Sign;
        }

        /// <summary>
        /// Converts the HTML sign from selected unit.
        /// </summary>
        /// <param name="udi">An IUnitsDataItem.</param>
        /// <returns>The HtmlSign parsed to string.</returns>
        protected virtual string GetHtmlSign(IUnitsDataItem udi)
        {
        var unit = udi.SelectedUnit;
        return unit.HtmlSign ?? unit.Sign;
        }

        /// <summary>
        /// Formats the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="withPrecision">if set to <c>true</c> [with precision].</param>
        /// <param name="culture">The culture.</param>
        /// <param name="customFormat">The custom format.</param>
        /// <returns>The formatted value.</returns>
        protected virtual string Format(double value, bool withPrecision, CultureInfo culture, string customFormat = null)
        {
            // Callers pass metric values; this is the single place where Format converts them to
            // the selected unit.
            double convertedValue = ConvertValue(value);

            if (withPrecision)
            {
                if (string.IsNullOrWhiteSpace(customFormat))
                {
                    return FormatMetricValue(convertedValue, Key, culture);
                }
                else
                {
                    return FormatMetricValue(convertedValue, customFormat, culture);
                }
            }
            else
            {
                return FormatMetricValue(convertedValue, culture);
            }
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // This is called with null values when green (dimmed) decimal separator is displayed in text boxes
                return null;
            }

            string stringValue = value.ToString();
            culture = Thread.CurrentThread.CurrentCulture;

            // A failed parse returns UnsetValue, so the binding leaves the source unchanged and
            // does not write a wrong value back.
            if (Parse(stringValue, culture, out double convertedValue))
            {
                return convertedValue;
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }
        }

        /// <summary>
        /// Parse value
        /// </summary>
        /// <param name="txt">Text value to parse</param>
        /// <param name="culture">Culture for pasrse value</param>
        /// <returns>True if there were no errors</returns>
        protected virtual bool Parse(string txt, CultureInfo culture, out double value)
        {
            // AllowThousands makes "1,234.5" (en-US) parse as 1234.5. Because of this, a group
            // separator typed by mistake is silently accepted.
            if (!double.TryParse(txt, NumberStyles.Float | NumberStyles.AllowThousands, culture, out value))
            {
                return false;
            }

            value = ConvertValueBack(value);
            return true;
        }

        /// <summary>
        /// Returns a string which contains a custom format for the converted value.
        /// </summary>
        /// <param name="parameter">String to parse.</param>
        /// <returns>The substring following after "CustomFormat" word in the set parameter.</returns>
        public static string GetCustomFormat(string parameter)
        {
            // The format is the word right after "CustomFormat", so the format itself cannot
            // contain spaces. Example: "CustomFormat 0.00" gives "0.00". If "CustomFormat" is the
            // last word, the result is empty.
            string[] splits = parameter.ToString().Split(' ');

            for (int i = 0, length = splits.Length; i < length; i++)
            {
                if ((splits[i] == "CustomFormat") && (i < splits.Length - 1))
                {
                    return splits[i + 1].Trim();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats the metric value based on format string and culture.
        /// </summary>
        /// <param name="value">The value in metric.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Formatted value.</returns>   
        internal static string FormatMetricValue(double value, CultureInfo culture)
        {
            // G15 keeps up to 15 significant digits, which shows the value without rounding it to
            // the configured decimals.
            return CorrectZeroValue(value.ToString("G15", culture), culture);
        }

        internal static string FormatMetricValue(double value, string customFormat, CultureInfo culture)
        {
            return CorrectZeroValue(value.ToString(customFormat, culture), culture);
        }

        /// <summary>
        /// Formats the metric value based on decimals and format string and culture.
        /// </summary>
        /// <param name="value">The value in metric.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Formatted value.</returns>   
        internal static string FormatMetricValue(double value, GALVENO.Units.UnitsEnum key, CultureInfo culture)
        {
            // The index (int)key assumes the Data list is ordered to match UnitsEnum.
            int digits = UnitDataControler.Instance.UnitsData.Data[(int)key].Decimals;
            return FormatMetricValue(value, digits, UnitDataControler.Instance.FormatExpresion(key), culture);
        }

        /// <summary>
        /// Formats the metric value based on decimals and format string.
        /// </summary>
        /// <param name="value">The value in metric.</param>
        /// <param name="digits">The decimals.</param>
        /// <param name="format">The format.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Formatted value.</returns>
        /// <remarks>Rounding occurs to the nearest nonzero digit after the specified decimal places. I.e. a value such as '2.00000001' will be rounded to '2.00000', and '0.00000000001' to '0'.</remarks>
        public static string FormatMetricValue(double value, int digits, string format, CultureInfo culture)
        {
            double convertedValue = value;

            //If we are going to round the number to less than 5 decimal places it is better to first cut off any rounding errors !!!
            if (digits < 5)
            {
                // Rounding to 6 decimals first removes error left from unit conversion. Example:
                // 2.4999999999 becomes 2.5 and then rounds to 3 at 0 decimals, not 2.
                convertedValue = Math.Round(value, 6, MidpointRounding.AwayFromZero);
            }

            // Round to our resolution...
            double v2 = Math.Round(convertedValue, digits, MidpointRounding.AwayFromZero);

            //but there must me nonzero digit after the decimals present
            var tollerance = Math.Pow(10, -digits);
            // Any value within 10^-digits of zero is forced to 0, so a rounded -0.0 does not show
            // a minus sign.
            if (v2.IsZero(tollerance))
                v2 = 0;

            return v2.ToString(format, culture);
        }

        /// <summary>
        /// Corrects the zero value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Formatted value.</returns>
        public static string CorrectZeroValue(string value, CultureInfo culture)
        {
            // A single character cannot be a negative zero, so strings shorter than 2 characters
            // are returned as they are.
            if (string.IsNullOrEmpty(value) || value.Length < 2)
            {
                return value;
            }
            
            // If '-0.0' remove the minus sign
            if (value[0] == '-')
            {
                try
                {
                    // Parsing with the same culture that produced the text is what makes this
                    // round trip work. 1/-0.0 is -Infinity, which is how negative zero is told
                    // apart from positive zero.
                    double temp = double.Parse(value, culture);
                    // Check if it is a negative zero
                    if (double.IsNegativeInfinity(1 / temp))
                    {
                        // Only the leading '-' is removed. Example: "-0.00" becomes "0.00".
                        return value.Substring(1, value.Length - 1);
                    }
                }
                catch
                {
                    // passed string does not represent a valid representation of a double value
                }
            }

            return value;
        }
    }
}
