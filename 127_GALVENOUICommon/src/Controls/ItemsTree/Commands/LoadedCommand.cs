/*
 * Sets a context menu item's enabled state from whether its command can run.
 */
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;
using PrideZa.Mvvm.Command;

namespace GALVENO.UI.Common.Controls.ItemsTree.Commands
{
	public class LoadedCommand : CommandBase
	{
		private readonly IContextMenuItemViewModel contextMenuItemViewModel;

		public LoadedCommand(IContextMenuItemViewModel contextMenuItemViewModel)
		{
			this.contextMenuItemViewModel = contextMenuItemViewModel;
		}

		public override void Execute(object parameter)
		{
			// With no command the item is enabled. Otherwise it follows CanExecute for the given
			// parameter.
			this.contextMenuItemViewModel.IsEnabled = this.contextMenuItemViewModel.Command?.CanExecute(parameter) ?? true;
		}
	}
}
