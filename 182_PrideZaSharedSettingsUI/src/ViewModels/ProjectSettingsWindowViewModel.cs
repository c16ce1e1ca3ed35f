using CommunityToolkit.Mvvm.ComponentModel;
using PrideZa.SharedSettings.UI.Services;

namespace PrideZa.SharedSettings.UI.ViewModels
{
	/// <summary>
	/// The project settings window (WindowView): the codes of its menu, each with its form.
	/// </summary>
	public class ProjectSettingsWindowViewModel : ObservableRecipient
	{
		public ProjectSettingsWindowViewModel(BaseMenuOptionsService menuOptionsService)
		{
			MenuOptionsService = menuOptionsService;
		}

		public BaseMenuOptionsService MenuOptionsService { get; }
	}
}
