/*
 * Base view model for a tree context-menu entry. It holds the label, icon URI, tooltip, optional
 * submenu, separator flag, and command with its parameter.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using PrideZa.Mvvm.Vm;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems
{
	public class GenericContextMenuItemViewModel : BindableBase, IContextMenuItemViewModel
	{
		public ObservableCollection<IContextMenuItemViewModel> SubMenu
		{
			get;
			set;
		}

		public string Name
		{
			get;
		}

		public object ToolTip
		{
			get;
		}

		public ICommand Command
		{
			get;
			set;
		}

		public string ImageUri
		{
			get;
		}

		public bool IsSeparator
		{
			get;
		}

		public object CommandParameter
		{
			get;
		}

		/// <summary>
		/// Asks the command each time it is read; with no command the entry is disabled.
		/// </summary>
		public bool IsEnabled => this.Command?.CanExecute(this.CommandParameter) ?? false;
	}
}
