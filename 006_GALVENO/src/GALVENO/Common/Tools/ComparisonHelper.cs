using System;

namespace GALVENO.Common.Tools
{
	/// <summary>
	/// Comparisons for sorting lists.
	/// </summary>
	public static class ComparisonHelper
	{
		/// <summary>
		/// Orders (id, value) pairs by the value, the smallest first (e.g. node ids by their
		/// distance).
		/// </summary>
		public static int TupleItem2Comparison(Tuple<int, double> x, Tuple<int, double> y)
		{
			return x.Item2.CompareTo(y.Item2);
		}
	}
}
