/*
 * Action carrying one selected material item; its ToString prints the Id and Type and stays
 * null-safe when no item is given.
 */
using System.Collections.Immutable;
using PrideZa.Store.States;
using Redux;

namespace PrideZa.Store.Actions;

public class SelectMaterialItemAction : IAction
{
	public SelectMaterialItemAction(SelectedItem selectedItem)
	{
		SelectedItem = selectedItem;
	}
	public SelectedItem SelectedItem { get; }

	public override string ToString()
	{
		return $"{SelectedItem?.Id} {SelectedItem?.Type}";
	}
}
