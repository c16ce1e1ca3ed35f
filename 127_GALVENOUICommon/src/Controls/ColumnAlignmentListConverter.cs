/*
 * Parses a comma- or semicolon-separated string such as "left;r;center" into a list of
 * HorizontalAlignment, one entry per piece, in order. Only the first letter of each piece counts,
 * case-insensitively: l means Left, r means Right, s means Stretch. Every other piece, including
 * an empty one, becomes Center, so ",,r" yields Center, Center, Right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;

namespace GALVENO.UI.Common.Controls
{
	public class ColumnAlignmentListConverter : TypeConverter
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
				var result = new List<HorizontalAlignment>();
				// Split keeps empty pieces, so the list always has one more entry than there are
				// separators.
				string[] elements = s.Split(SplitterChars);

				foreach (string element in elements)
				{
                    if (!string.IsNullOrEmpty(element))
                    {
                        var val = element.ToLowerInvariant();

                        if (val.StartsWith("l", StringComparison.Ordinal))
                        {
                            result.Add(HorizontalAlignment.Left);
                            continue;
                        }
                        if (val.StartsWith("r", StringComparison.Ordinal))
                        {
                            result.Add(HorizontalAlignment.Right);
                            continue;
                        }
                        if (val.StartsWith("s", StringComparison.Ordinal))
                        {
                            result.Add(HorizontalAlignment.Stretch);
                            continue;
                        }
                    }

				    // Reached by empty pieces and by any piece whose first letter is not l, r or
				    // s.
				    result.Add(HorizontalAlignment.Center);
				}

				return result;
			}

			// Values that are not strings go to the base TypeConverter.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
