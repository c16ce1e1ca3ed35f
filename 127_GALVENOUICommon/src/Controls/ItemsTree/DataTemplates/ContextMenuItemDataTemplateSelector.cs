/*
 * Chooses a data template for each context menu item view model by its runtime type. The three
 * templates are set as properties, usually from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;

namespace GALVENO.UI.Common.Controls.ItemsTree.DataTemplates
{
	public class ContextMenuItemDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate GenericContextMenuItemViewModelTemplate { get; set; }
		public DataTemplate SelectionContextMenuItemViewModelTemplate  { get; set; }
		public DataTemplate CheckContextMenuItemViewModelTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{

			// The checks run in this order, so an item that matches an earlier type gets that
			// template. Any other item falls back to the base selector.
			if (item is SelectionContextMenuItemViewModel)
			{
				return SelectionContextMenuItemViewModelTemplate;
			}

			if (item is CheckContextMenuItemViewModel)
			{
				return CheckContextMenuItemViewModelTemplate;
			}

			if (item is GenericContextMenuItemViewModel)
			{
				return GenericContextMenuItemViewModelTemplate;
			}
			return base.SelectTemplate(item, container);
		}
	}
}
