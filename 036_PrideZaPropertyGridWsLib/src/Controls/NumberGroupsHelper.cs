/*
 * Converts NumberGroups, lists of value-count pairs, to and from text, formatting each value
 * through the supplied converter and using the separators from SeparatorsHelper.
 */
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
		public static string ToMyString(this NumberGroups groups, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			// Groups are joined by the first group separator plus a space, values by a space; a
			// count of 1 writes only the value, otherwise value*count, so [[1, 2×3], [4]] becomes
			// "1 2*3; 4" with a plain number converter.
			string groupSeparator = string.Format("{0} ", SeparatorsHelper.GetGroupsSeparators()[0]);
			string valueSeparator = SeparatorsHelper.GetValuesSeparators()[0].ToString();
			return string.Join(groupSeparator, groups.Select((List<ValueCount> g) => string.Join(valueSeparator, g.Select(delegate(ValueCount v)
			{
				object value = converter.Convert(v.Value, typeof(string), converterParameter, culture);
				return (v.Count == 1) ? value : $"{value}*{v.Count}";
			}))));
		}

		public static NumberGroups FromString(string value, IValueConverter converter, string converterParameter = "default", CultureInfo? culture = null)
		{
			char[] groupsSeparators = SeparatorsHelper.GetGroupsSeparators();
			char[] valuesSeparators = SeparatorsHelper.GetValuesSeparators();
			// Any of the group separators splits groups, so "1 2*3G4" reads as the same two
			// groups; empty pieces are dropped, and each ConvertBack result must be a boxed double
			// for the cast to succeed.
			string[] groupTexts = value.Split(groupsSeparators, StringSplitOptions.RemoveEmptyEntries);
			NumberGroups numberGroups = new NumberGroups();
			foreach (string groupText in groupTexts)
			{
				string[] valueTexts = groupText.Split(valuesSeparators, StringSplitOptions.RemoveEmptyEntries);
				List<ValueCount> group = new List<ValueCount>(valueTexts.Length);
				numberGroups.Add(group);
				foreach (string valueText in valueTexts)
				{
					ValueCount valueCount = new ValueCount();
					group.Add(valueCount);
					if (valueText.Contains("*"))
					{
						string[] parts = valueText.Split('*');
						valueCount.Value = (double)converter.ConvertBack(parts[0], typeof(double), converterParameter, culture);
						valueCount.Count = int.Parse(parts[1]);
					}
					else
					{
						valueCount.Count = 1;
						valueCount.Value = (double)converter.ConvertBack(valueText, typeof(double), converterParameter, culture);
					}
				}
			}
			return numberGroups;
		}
	}
}
