using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Helpers for model items held in immutable storages: an item is not edited in place, a copy of
	/// it is edited and stored under the same id.
	/// </summary>
	public static class ModelItemHelper
	{
		/// <summary>
		/// A shallow copy of the item (its own GetShallowCopy: ICopyable's, or ElementBase's
		/// member-wise copy), of the same type.
		/// </summary>
		public static T CreateShallowCopy2<T>(this T item) where T : class
		{
			if (item is ICopyable copyable)
			{
				return (T)copyable.GetShallowCopy();
			}

			if (item is ElementBase element)
			{
				return (T)element.GetShallowCopy();
			}

			throw new ArgumentException($"{item?.GetType().Name} gives no shallow copy", nameof(item));
		}

		/// <summary>
		/// The item as an array of one.
		/// </summary>
		public static T[] AsArray<T>(this T item)
		{
			return new[] { item };
		}
	}
}
