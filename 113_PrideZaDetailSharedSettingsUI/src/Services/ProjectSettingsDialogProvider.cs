/*
 * Creates the project settings window for a design code. It sets the window's data context to the
 * view model for that code and sets its owner before returning it. Only EN 1992-1-1:2004 and ACI
 * 318-19 are handled, and any other code throws NotSupportedException.
 */
using SyneLin.WsLibCssService;

using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Providers;
using PrideZa.SharedSettings.UI.Views;

namespace PrideZa.DetailSharedSettings.UI.Services;

public class ProjectSettingsDialogProvider
	: IProjectSettingsDialogProvider
{
	private readonly ISharedSettingsUIProvider projectSettingsUiProvider;
	
	public ProjectSettingsDialogProvider(ISharedSettingsUIProvider settingsProvider)
	{
		projectSettingsUiProvider = settingsProvider;
	}
	
	public WindowView GetDialog(CodeType designCode, System.Windows.Window owner)
	{
		// The window is created before the switch, so an unsupported code throws after
		// construction and the window is discarded.
		var dialog = new WindowView();
		switch (designCode)
		{
		case CodeType.EN1992_1_1_2004:
			dialog.DataContext =
				projectSettingsUiProvider.GetViewModel<DetailENSettingsFormViewModel>();
			break;
		case CodeType.ACI_318_19:
			dialog.DataContext =
				projectSettingsUiProvider.GetViewModel<DetailACISettingsFormViewModel>();
			break;
		default:
			throw new NotSupportedException("Invalid design code");
		}
		// Owner is set only after a data context has been chosen, and the window is returned
		// unshown.
		dialog.Owner = owner;
		return dialog;
	}
}
