/*
 * Chooses a tree item template by the view model's runtime type. It handles only view models keyed
 * by Guid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;

namespace GALVENO.UI.Common.Controls.ItemsTree.DataTemplates
{
	public class TreeDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate MainItemsTreeViewModelTemplate { get; set; }
		public DataTemplate GenericTreeViewModelTemplate { get; set; }
		public DataTemplate CheckBoxTreeViewModelTemplate { get; set; }
		public override DataTemplate SelectTemplate(
			object item,
			DependencyObject container)
		{

			// The checks run in this order, so the first type that matches wins. An item of
			// another type, or keyed by another type, goes to the base selector.
			if (item is MainTreeItemViewModel<Guid>)
			{
				return MainItemsTreeViewModelTemplate;
			}

			if (item is CheckBoxTreeItemViewModel<Guid>)
			{
				return CheckBoxTreeViewModelTemplate;
			}

			if (item is GenericTreeItemViewModel<Guid>)
			{
				return GenericTreeViewModelTemplate;
			}
			return base.SelectTemplate(item, container);
		}
	}
}
