using System;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PrideZa.SharedSettings.UI.Services
{
	/// <summary>
	/// Opens the settings windows.
	/// </summary>
	public interface ISettingsActionsService
	{
		/// <summary>
		/// Shows the settings window of the view model made by <paramref name="createViewModel"/>
		/// as a dialog of <paramref name="owner"/>; with <paramref name="keepActiveFocus"/> the
		/// element focused before gets the focus back when it closes.
		/// </summary>
		void OpenSettingsDialog<TViewModel>(Func<TViewModel> createViewModel, Window owner, bool keepActiveFocus)
			where TViewModel : ObservableRecipient;
	}
}
