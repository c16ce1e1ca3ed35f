using System;
using System.Collections.Generic;

namespace GALVENO
{
	/// <summary>
	/// Distinct by a comparison function: an item is dropped when it equals an item kept before it;
	/// the kept items stay in their order.
	/// </summary>
	public static class EnumerableDistinctExtension
	{
		public static IEnumerable<T> Distinct<T>(this IEnumerable<T> source, Func<T, T, bool> equals)
		{
			var kept = new List<T>();
			foreach (var item in source)
			{
				if (!kept.Exists(x => equals(x, item)))
				{
					kept.Add(item);
				}
			}

			return kept;
		}
	}
}
