using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Common;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Reads and writes integer lists as space-separated text, where a token "a-b" stands for the
	/// whole range.
	/// </summary>
	public static class IntegersHelper
	{
		private class Interval
		{
			public int From { get; }

			public int To { get; }

			public Interval(int from, int to)
			{
				// Bounds given in reverse are swapped, so "5-2" yields 2, 3, 4, 5.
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
				// Inclusive count: From 3, To 6 gives 6 - 3 + 1 = 4 values.
				int num = To - From + 1;
				return Enumerable.Range(From, num);
			}
		}

		public static Integers FromString(string value)
		{
			value = value.Trim();
			IEnumerable<int> enumerable;
			// Range parsing applies only when the text holds a dash anywhere; otherwise every
			// token must be a plain integer.
			if (value.Contains('-'))
			{
				string[] array = value.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				List<Interval> list = new List<Interval>(array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					int num = array[i].IndexOf('-');
					if (num >= 0)
					{
						int from = 0;
						int to = int.Parse(array[i].Substring(num + 1));
						// A dash in the first position has no lower bound and starts at zero, so
						// "-4" yields 0 to 4, not minus four.
						if (num > 0)
						{
							from = int.Parse(array[i].Substring(0, num));
						}
						list.Add(new Interval(from, to));
						continue;
					}
					int value2 = int.Parse(array[i]);
					list.Add(new Interval(value2, value2));
				}
				enumerable = list.SelectMany((Interval i) => i.ToArray());
			}
			else
			{
				string[] array3 = value.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				enumerable = array3.Select((string s) => int.Parse(s));
			}
			return new Integers(enumerable);
		}

		/// <summary>
		/// Writes each value on its own, so ranges read in come back expanded: "1-3" is written as
		/// "1 2 3".
		/// </summary>
		public static string ToMyString(this Integers integers)
		{
			return string.Join(" ", integers.Select((int v) => v));
		}
	}
}
