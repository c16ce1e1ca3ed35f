/*
 * Turns a boxed ManufacturingTypes flag value into display text for one-way WPF bindings. When the
 * Cleat bit is set, it shows the localized cleat text, and otherwise it shows "-". The shared
 * Instance lets XAML or code reuse one converter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ConDesignBrowserUI.Properties;
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI.Converters
{
    public sealed class FeaturesTypesToDisplayValueConverter : IValueConverter
    {
		private static IValueConverter instance;
		public static IValueConverter Instance => instance ?? (instance = new FeaturesTypesToDisplayValueConverter());

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{

			// Unboxing throws if value is null or is not a boxed ManufacturingTypes.
			var manufacturingType = (ManufacturingTypes)value;

			bool hasCleat = (manufacturingType & ManufacturingTypes.Cleat) != 0;

			string result = string.Empty;

			// Appending null leaves result unchanged. Since result is still empty here, Add
			// returns the cleat text with no delimiter.
			result += hasCleat ? Add(Resources.Cleat, ref result) : null;

			if (!string.IsNullOrEmpty(result))
			{
				return result;
			}

			return "-";
		}

		private string Add(string s, ref string result)
		{
			const string Delimiter = " & ";
			// Only a non-empty result gets the delimiter in front. For example, an empty result
			// gives "X", while "A" gives " & X", which the caller appends to make "A & X".
			if (!string.IsNullOrEmpty(result))
			{
				return Delimiter + s;
			}

			return s;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only Convert is supported, so bindings using this converter must be one-way.
			throw new NotImplementedException();
		}
	}
}
