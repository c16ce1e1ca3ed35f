using System;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.SharedSettings.UI.Views;

namespace PrideZa.SharedSettings.UI.Services
{
	/// <summary>
	/// Opens a settings window (WindowView) as a dialog.
	/// </summary>
	public class SettingsActionsService : ISettingsActionsService
	{
		public void OpenSettingsDialog<TViewModel>(Func<TViewModel> createViewModel, Window owner, bool keepActiveFocus)
			where TViewModel : ObservableRecipient
		{
			IInputElement focused = Keyboard.FocusedElement;
			var window = new WindowView { DataContext = createViewModel() };
			if (owner != null)
			{
				window.Owner = owner;
			}

			window.ShowDialog();
			if (keepActiveFocus && focused != null)
			{
				Keyboard.Focus(focused);
			}
		}
	}
}
