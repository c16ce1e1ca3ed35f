using System;
using System.Collections.Generic;

namespace GALVENO.EyeshotAdapter
{
	/// <summary>
	/// Selection changed event args.
	/// </summary>
	public class ViewportSelectionChangedEventArg : EventArgs
	{
		/// <summary>
		/// The lists are stored as given, not copied, so later changes by the caller show through.
		/// </summary>
		public ViewportSelectionChangedEventArg(bool merge, IList<int> newSelectedItems, IList<int> unselectedItems)
		{
			MergeSelection = merge;
			NewSelectedItems = newSelectedItems;
			UnselectedItems = unselectedItems;
		}

		/// <summary>
		/// Gets or sets a bool value that indicates whether a selection change must be cumulative with the current one or it has to reset the existing one (so that the given items are the only selected ones).
		/// </summary>
		public bool MergeSelection { get; set; }
		/// <summary>
		/// Ids of newly selected Entities.
		/// </summary>
		public IList<int> NewSelectedItems { get; set; }
		/// <summary>
		/// Ids of Entities which were part of the selection prior the selection change and then have been excluded or are not any longer present in it.
		/// </summary>
		public IList<int> UnselectedItems { get; set; }
	}
}
