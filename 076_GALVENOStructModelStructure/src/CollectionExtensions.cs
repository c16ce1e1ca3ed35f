using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Searching in lists of the structure's items.
	/// </summary>
	public static class CollectionExtensions
	{
		/// <summary>
		/// Index of the first item that matches the predicate; -1 when none does.
		/// </summary>
		public static int FirstIndexOf<T>(this IList<T> list, Func<T, bool> predicate)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (predicate(list[i]))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Adds the items to the end of the list, in order.
		/// </summary>
		public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
		{
			foreach (T item in items)
			{
				list.Add(item);
			}
		}
	}
}
