using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class NumberGroupsHelper
	{
		/// <summary>
		/// Writes groups joined by the first group separator plus a space, values by a space, and a
		/// repeated value as "value*count", e.g. "1.5*3 2; 4".
		/// </summary>
		public static string ToMyString(this NumberGroups groups, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			string groupSeparator = string.Format("{0} ", SeparatorsHelper.GetGroupsSeparators()[0]);
			string valueSeparator = SeparatorsHelper.GetValuesSeparators()[0].ToString();
			return string.Join(groupSeparator, groups.Select((List<ValueCount> g) => string.Join(valueSeparator, g.Select(delegate(ValueCount v)
			{
				object value = converter.Convert(v.Value, typeof(string), converterParameter, culture);
				// A count of one is written without the "*1" suffix, matching the reader's default
				// count.
				return (v.Count == 1) ? value : $"{value}*{v.Count}";
			}))));
		}

		public static NumberGroups FromString(string value, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			char[] groupsSeparators = SeparatorsHelper.GetGroupsSeparators();
			char[] valuesSeparators = SeparatorsHelper.GetValuesSeparators();
			string[] array = value.Split(groupsSeparators, StringSplitOptions.RemoveEmptyEntries);
			NumberGroups numberGroups = new NumberGroups();
			foreach (string text in array)
			{
				string[] array3 = text.Split(valuesSeparators, StringSplitOptions.RemoveEmptyEntries);
				List<ValueCount> list = new List<ValueCount>(array3.Length);
				numberGroups.Add(list);
				foreach (string text2 in array3)
				{
					ValueCount valueCount = new ValueCount();
					list.Add(valueCount);
					// Only the parts before and after the first '*' are used; any further '*'
					// parts are ignored.
					if (text2.Contains("*"))
					{
						string[] array5 = text2.Split('*');
						valueCount.Value = (double)converter.ConvertBack(array5[0], typeof(double), converterParameter, culture);
						valueCount.Count = int.Parse(array5[1]);
					}
					else
					{
						// A value with no '*' counts once.
						valueCount.Count = 1;
						valueCount.Value = (double)converter.ConvertBack(text2, typeof(double), converterParameter, culture);
					}
				}
			}
			return numberGroups;
		}
	}
}
