/*
 * Converts a bound double to text in the user's selected SizeSmall unit per metre, and parses such
 * text back to a double. Convert scales by the factor UnitDataControler gives for one SizeSmall
 * unit, optionally multiplies by the Mx, My or Mz internal-forces convention coefficient, then
 * formats through StraightConverter helpers; the parameter string picks the branch. ConvertBack
 * accepts only a fixed list of parameter names, parses with the thread culture, and multiplies by
 * the factor from UnitDataControler.ConvertBack and by the same convention coefficient.
 */
using GALVENO.Common.Units;
using GALVENO.Units;
using System;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class M_LConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
			{
				return null;
			}

		    if (value.GetType() != typeof(double))
		    {
                // A string value is parsed only when the parameter contains "parseString"; a
                // failed parse yields null.
                if (value.GetType() == typeof(string) && parameter != null && parameter.ToString().Contains("parseString"))
                {
                    double parsed;
                    if (!double.TryParse((string)value, out parsed))
                    {
                        return null;
                    }

                    value = parsed;
                }
            }

		    // The binding's culture is replaced, so output always follows the thread culture.
		    culture = Thread.CurrentThread.CurrentCulture;

			double value2 = (double)value;
			// koeficient vypoctu
			double preCoeff;
			// Factor for one SizeSmall unit; if it is 1000, a value of 0.005 shows as 5.
			preCoeff = (UnitDataControler.Instance.Convert(UnitsEnum.SizeSmall, (double)1));

			if (parameter != null)
			{
				// These parameters return only the unit label, ignoring the value.
				if (parameter.ToString() == "signOnly" || parameter.ToString() == "htmlSign")
				{
					return UnitDataControler.Instance.UnitDataObject(UnitsEnum.SizeSmall).SelectedUnit.Sign + "/m";
				}

				// conevntion transform
				if (parameter.ToString() == "Mx" || parameter.ToString() == "MxNoFormat")
				{
					// The convention coefficient is applied before the unit factor, in both the
					// formatted and "NoFormat" variants.
					value2 *= InternalForcesConvention.Instance.MxCoefficient;
				}
				else if (parameter.ToString() == "My" || parameter.ToString() == "MyNoFormat")
				{
					value2 *= InternalForcesConvention.Instance.MyCoefficient;
				}
				else if (parameter.ToString() == "Mz" || parameter.ToString() == "MzNoFormat")
				{
					value2 *= InternalForcesConvention.Instance.MzCoefficient;
				}

				// "NoFormat" variants skip the near-zero clamp and use the overload without a unit
				// key.
				if (parameter.ToString().Contains("NoFormat"))
				{
					return StraightConverter.FormatMetricValue(preCoeff * value2, culture);
				}
                
				double roundVal = preCoeff * (double)value2;
				// Workaround: Negative zero value disturbs formating. 
				if (Math.Abs(roundVal) < 1e-12)
				{
					roundVal = 0;
				}

				if (parameter.ToString().Contains("CustomFormat"))
				{
					// The format string is pulled out of the parameter text itself.
					string customFormat = StraightConverter.GetCustomFormat(parameter.ToString());
					return StraightConverter.FormatMetricValue(roundVal, customFormat, culture);
				}
			}

            // Reached with no parameter or with a parameter that matched no returning branch
            // above.
            double roundVal2 = preCoeff * (double)value2;
			// Workaround: Negative zero value disturbs formating. 
			if (Math.Abs(roundVal2) < 1e-12)
			{
				roundVal2 = 0;
			}

			// "double" returns the scaled number unformatted.
			if ((string)parameter == "double")
			{
				return roundVal2;
			}

			return StraightConverter.FormatMetricValue(roundVal2, UnitsEnum.SizeSmall, culture);
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string valueString = value.ToString();
			culture = Thread.CurrentThread.CurrentCulture;
			char decSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

			if (parameter == null)
			{
				return DependencyProperty.UnsetValue;
			}

			// Any other parameter, including "signOnly" or "CustomFormat", leaves the source
			// untouched via UnsetValue.
			if (
				parameter.ToString() != "default" &&
				parameter.ToString() != "defaultNoFormat" &&
				parameter.ToString() != "NoFormat" &&
				parameter.ToString() != "Mx" &&
				parameter.ToString() != "My" &&
				parameter.ToString() != "Mz" &&
				parameter.ToString() != "MxNoFormat" &&
				parameter.ToString() != "MyNoFormat" &&
				parameter.ToString() != "MzNoFormat")
			{
				return DependencyProperty.UnsetValue;
			}

			double val;
			// AllowThousands lets group separators such as "1,234.5" parse under a culture that
			// uses them.
			if (double.TryParse(valueString, NumberStyles.Float | NumberStyles.AllowThousands, culture, out val))
			{
				double cal = UnitDataControler.Instance.ConvertBack(UnitsEnum.SizeSmall, (double)1);
				val *= cal;

				// conevntion transform
				if (parameter.ToString() == "Mx" || parameter.ToString() == "MxNoFormat")
				{
					val *= InternalForcesConvention.Instance.MxCoefficient;
				}
				else if (parameter.ToString() == "My" || parameter.ToString() == "MyNoFormat")
				{
					val *= InternalForcesConvention.Instance.MyCoefficient;
				}
				else if (parameter.ToString() == "Mz" || parameter.ToString() == "MzNoFormat")
				{
					val *= InternalForcesConvention.Instance.MzCoefficient;
				}
			}
            else
			{
				// Unparsable text also leaves the source unchanged.
				return DependencyProperty.UnsetValue;
			}

			return val;
		}

		#endregion
	}
}
