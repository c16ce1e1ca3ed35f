/*
 * Action carrying the current selection. Unless read-only mode is on, constructing it also
 * forwards the first selected item to the BIM service.
 */
using System.Collections.Immutable;
using System.Linq;
using GALVENO.DataModel;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using Redux;

namespace PrideZa.Store.Actions
{
	public class SelectItemsAction : IAction
	{
		public SelectItemsAction(ImmutableList<SelectedItem> selectedItems, IBimService bimService, IContainerStorage storage, bool readOnlyMode)
		{
			SelectedItems = selectedItems;
			// An empty list selects SelectedItem.None, a null list passes null, and a null
			// bimService skips the call.
			if(!readOnlyMode)
				bimService?.Select(SelectedItems?.DefaultIfEmpty(SelectedItem.None).First(), storage);
		}

		internal ImmutableList<SelectedItem> SelectedItems { get; }

		/// <summary>
		/// A null item or SelectedItem.None becomes an empty list.
		/// </summary>
		public SelectItemsAction(SelectedItem selectedItem, IBimService bimService, IContainerStorage storage, bool readOnlyMode)
			: this(selectedItem == null || selectedItem == SelectedItem.None
			? ImmutableList.Create<SelectedItem>()
			: ImmutableList.Create(selectedItem), bimService, storage, readOnlyMode)
		{
		}

		public override string ToString()
		{
			// Each item renders as its Id and Type separated by a space, joined by semicolons; a
			// null entry gives an empty segment.
			return string.Join(";", SelectedItems
				.Select(i => i == null ? "" : $"{i.Id} {i.Type}").ToArray());
		}
	}
}
