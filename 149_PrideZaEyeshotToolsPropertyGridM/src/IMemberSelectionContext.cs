/*
 * Declares what a property-grid editor needs to start an interactive pick of model items, confirm
 * it, read the chosen items and release resources.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.UI.Common.Commands;
using GALVENO.UI.Common.Selection;

namespace PrideZa.EyeshotTools.PropertyGrid.MemberSelection
{
	public interface IMemberSelectionContext : IDisposable
	{
		event EventHandler<CommandActionEventArg> SelectionCompleted;

		void BeginSelection(SelectionMode selectionMode);

		void ConfirmSelection();

		ICollection<IModelItem> GetSelectedItems();
	}
}
