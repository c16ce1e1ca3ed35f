using System;
using System.Collections.ObjectModel;

namespace SyneLin.Controls.Helpers
{
	/// <summary>
	/// Interface for selection list in view
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ISelectionList<T>
	{
		/// <summary>
		/// all of items
		/// </summary>
		ObservableCollection<T> Items
		{
			// Settable, so the whole collection can be replaced, not only its contents changed.
			get; set;
		}

		/// <summary>
		/// Selected item
		/// </summary>
		T SelectedItem
		{
			get; set;
		}

		/// <summary>
		/// Event of selection change
		/// </summary>
		event EventHandler SelectedItemChanged;
	}
}
