using CommunityToolkit.Mvvm.ComponentModel;

namespace PrideZa.SharedSettings.UI.ViewModels
{
	/// <summary>
	/// The view model of the first start dialog (FirstStartDialogView); the view binds none of its
	/// members yet.
	/// </summary>
	public class FirstStartDialogViewModel : ObservableRecipient
	{
	}
}
