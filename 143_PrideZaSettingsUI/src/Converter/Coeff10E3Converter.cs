/*
 * Shows a stored coefficient scaled by 1000 (0.0025 displays as "2.5") and divides edited text by
 * 1000 on the way back. The binding parameter can ask for raw text, a unit label or a custom
 * format. Both directions ignore the culture argument and use the thread's current culture.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

using GALVENO.Common.UnitConverters;

namespace PrideZa.SettingsUI.Converter
{
    /// <summary>
    /// Converts coefficient  with value in range 10^-3 to string
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class Coeff10E3Converter : IValueConverter
    {
        private const double conversionFactor = 1000d;

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture</param>
        /// <returns>Converted string</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            culture = Thread.CurrentThread.CurrentCulture;

            double modifiedValue = ((double)value) * conversionFactor;

            // Snaps tiny leftovers to zero: -1e-16 scales to -1e-13 and becomes 0, so it prints
            // "0.0" rather than "-0.0".
            if (Math.Abs(modifiedValue) < 1e-12)
            {
                modifiedValue = 0;
            }

            if (parameter != null)
            {
                // "NoFormat" recomputes from the raw value, so it skips the zero snapping and
                // prints full precision: 0.00012345 gives "0.12345".
                if (parameter.ToString().Contains("NoFormat"))
                {
                    return (((double)value) * conversionFactor).ToString(culture);
                }

                // "signOnly" and "htmlSign" must equal the parameter exactly, while "NoFormat" and
                // "CustomFormat" only need to appear inside it. The checks run in this order, so
                // the first match wins.
                if (parameter.ToString() == "signOnly")
                {
                    return "10^-3\u00AD";
                }

                if (parameter.ToString() == "htmlSign")
                {
                    return "10^<sup>-3</sup>";
                }

                if (parameter.ToString().Contains("CustomFormat"))
                {
                    // The format string is pulled out of the parameter text by
                    // StraightConverter.GetCustomFormat and applied to the snapped, scaled value.
                    var customFormat = StraightConverter.GetCustomFormat(parameter.ToString());
                    return modifiedValue.ToString(customFormat, culture);
                }
            }

            // The default is one decimal place: 0.00213 scales to 2.13 and shows as "2.1".
            string format = "F1";
            return modifiedValue.ToString(format, culture);
        }

        /// <summary>
        /// Convert back
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="targetType">Target type</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Culture</param>
        /// <returns>Converted string</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string stringToConvert = value.ToString();

            // Accepts surrounding spaces, a sign, thousands separators and exponents, so " 1,250.5
            // " under an en-US culture parses to 1250.5 and returns 1.2505.
            NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint |
            NumberStyles.AllowThousands | NumberStyles.AllowExponent;

            culture = Thread.CurrentThread.CurrentCulture;

            if (double.TryParse(stringToConvert, styles, culture, out var modifiedValue))
            {
                return modifiedValue / conversionFactor;
            }

            // UnsetValue tells the binding that the text did not convert, so the source property
            // keeps its previous value.
            return DependencyProperty.UnsetValue;
        }
    }
}
