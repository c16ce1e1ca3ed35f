/*
 * Turns a separated string such as "Auto,2*;100" into a list of GridLength, parsing each piece
 * with WPF's GridLengthConverter and keeping the order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace GALVENO.UI.Common.Controls
{
	public class GridLengthListConverter : TypeConverter
	{
		private static readonly char[] SplitterChars = ",;".ToCharArray();

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}

			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s != null)
			{
				var result = new List<GridLength>();
				var gridLengthConverter = new GridLengthConverter();
				string[] gridLengths = s.Split(SplitterChars);

				foreach (string length in gridLengths)
				{
					// Each piece goes to the converter as it is, without trimming or skipping
					// empty pieces, unlike in the alignment converter.
					result.Add((GridLength)gridLengthConverter.ConvertFrom(length));
				}

				return result;
			}

			return base.ConvertFrom(context, culture, value);
		}
	}
}
