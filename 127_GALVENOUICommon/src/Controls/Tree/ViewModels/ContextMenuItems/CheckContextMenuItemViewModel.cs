/*
 * A context-menu entry with a string Id and a checked state. It raises IsCheckedEvent when
 * SetProperty reports that the check state changed.
 */
using System;
using System.Collections.ObjectModel;
using PrideZa.Mvvm.Command;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems
{
	public class CheckContextMenuItemViewModel : GenericContextMenuItemViewModel
	{
		private string id;

		private bool isChecked;

		public CheckContextMenuItemViewModel(string name, string imageUri, object tooltip, string id, ObservableCollection<IContextMenuItemViewModel> subMenu = null)
			: base(name, null, imageUri, tooltip, subMenu, false, null)
		{
			// No handler can be attached while the constructor runs, so nothing subscribed to
			// IsCheckedEvent is reached here.
			this.IsChecked = false;
			this.id = id;
		}

		public bool IsChecked
		{
			get => this.isChecked;

			set
			{
				if (SetProperty(ref this.isChecked, value))
				{
					// The event carries null event args; handlers read the new state from the
					// sender.
					this.IsCheckedEvent?.Invoke(this, null);
				}
			}
		}

		public string Id
		{
			get => this.id;
			set => SetProperty(ref this.id, value);
		}

		public event EventHandler IsCheckedEvent;
	}
}
