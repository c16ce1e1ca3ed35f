/*
 * Builds a readable label from the Anchor, FilterBolt and FilterWeld bits of a ManufacturingTypes
 * value, joining the localized names of the set bits with " & " in that fixed order. When none of
 * the three bits is set, it returns the not-set resource text. Add is called after each earlier
 * append, so it can tell whether a delimiter is needed.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ConDesignBrowserUI.Properties;
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI.Converters
{
    public sealed class ManufacturingTypeToDisplayValueConverter : IValueConverter
    {
		private static IValueConverter instance;
		public static IValueConverter Instance => instance ?? (instance = new ManufacturingTypeToDisplayValueConverter());

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unboxing throws if value is null or is not a boxed ManufacturingTypes.
			var manufacturingType = (ManufacturingTypes)value;

			bool hasAnchor = (manufacturingType & ManufacturingTypes.Anchor) != 0;
			bool hasBolt = (manufacturingType & ManufacturingTypes.FilterBolt) != 0;
			bool hasWeld = (manufacturingType & ManufacturingTypes.FilterWeld) != 0;

			string result = string.Empty;

			// Anchor is always first, so it never needs a delimiter. For Anchor|FilterWeld, the
			// steps give "Anchor text", then skip the bolt, then append " & weld text".
			result += hasAnchor ? Resources.Anchor : null;
			result += hasBolt ? Add(Resources.FilterBolt, ref result) : null;
			// Other bits of the value are ignored. A value with only those bits falls through to
			// the not-set text.
			result += hasWeld ? Add(Resources.FilterWeld, ref result) : null;

			if (!string.IsNullOrEmpty(result))
			{
				return result;
			}

			return Resources.ManufacturingTypeNotSet;
		}

		private string Add(string s, ref string result)
		{
			const string Delimiter = " & ";
			if (!string.IsNullOrEmpty(result))
			{
				return Delimiter + s;
			}

			return s;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
