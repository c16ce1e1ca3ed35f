using System.Collections.Generic;

namespace GALVENO.BasicTypes
{
	/// <summary>
	/// Copying of lists.
	/// </summary>
	public static class IListExtensions
	{
		/// <summary>
		/// A new list with the same items in the same order, so that adding to or removing from the
		/// copy leaves the source unchanged; the items themselves are shared.
		/// </summary>
		public static IList<T> Clone<T>(this IList<T> list)
		{
			return new List<T>(list);
		}
	}
}
