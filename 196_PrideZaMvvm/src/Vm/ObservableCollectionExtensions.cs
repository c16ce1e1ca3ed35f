using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PrideZa.Mvvm.Vm
{
	/// <summary>
	/// Range operations of the view models' observable collections.
	/// </summary>
	public static class ObservableCollectionExtensions
	{
		/// <summary>
		/// Adds the items in their order (each one raises its own change notification).
		/// </summary>
		public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
		{
			foreach (T item in items)
			{
				collection.Add(item);
			}
		}
	}
}
