using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.SharedSettings.UI.Services;

namespace PrideZa.SharedSettings.UI.ViewModels
{
	/// <summary>
	/// The general settings window (WindowView), over the general settings menu (registered by its
	/// own type: a program's BaseMenuOptionsService may be another menu).
	/// </summary>
	public class GeneralSettingsWindowViewModel : ObservableRecipient
	{
		public GeneralSettingsWindowViewModel(GeneralSettingsMenuOptionsService menuOptionsService)
		{
			MenuOptionsService = menuOptionsService;
		}

		public GeneralSettingsMenuOptionsService MenuOptionsService { get; }
	}
}
