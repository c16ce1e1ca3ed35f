/*
 * Parses space-separated integer text, where any token may be a dash range, into an Integers
 * collection, and writes one back as space-separated numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Common;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public static class IntegersHelper
	{
		private class Interval
		{
			public int From { get; }

			public int To { get; }

			/// <summary>
			/// Bounds are stored in ascending order, so "7-3" and "3-7" both give From 3 and To 7;
			/// ToArray then yields To - From + 1 values.
			/// </summary>
			public Interval(int from, int to)
			{
				if (from > to)
				{
					From = to;
					To = from;
				}
				else
				{
					From = from;
					To = to;
				}
			}

			public IEnumerable<int> ToArray()
			{
				int count = To - From + 1;
				return Enumerable.Range(From, count);
			}
		}

		public static Integers FromString(string value)
		{
			value = value.Trim();
			IEnumerable<int> enumerable;
			// Without a dash anywhere, every token is a single number, parsed lazily by Select
			// only when the result is enumerated.
			if (value.Contains('-'))
			{
				string[] tokens = value.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				List<Interval> intervals = new List<Interval>(tokens.Length);
				for (int i = 0; i < tokens.Length; i++)
				{
					int dashIndex = tokens[i].IndexOf('-');
					if (dashIndex >= 0)
					{
						// A token starting with a dash keeps from at 0, so "-4" means 0 through 4.
						int from = 0;
						int to = int.Parse(tokens[i].Substring(dashIndex + 1));
						if (dashIndex > 0)
						{
							from = int.Parse(tokens[i].Substring(0, dashIndex));
						}
						intervals.Add(new Interval(from, to));
						continue;
					}
					int number = int.Parse(tokens[i]);
					intervals.Add(new Interval(number, number));
				}
				enumerable = intervals.SelectMany((Interval i) => i.ToArray());
			}
			else
			{
				string[] tokens = value.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				enumerable = tokens.Select((string s) => int.Parse(s));
			}
			return new Integers(enumerable);
		}

		/// <summary>
		/// Ranges were expanded on parsing, so "2-4 9" comes back as "2 3 4 9".
		/// </summary>
		public static string ToMyString(this Integers integers)
		{
			return string.Join(" ", integers.Select((int v) => v));
		}
	}
}
