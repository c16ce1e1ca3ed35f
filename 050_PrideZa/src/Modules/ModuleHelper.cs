using GALVENO.UI.Common.Properties;
using Prism.Services.Dialogs;
using GALVENO.UI.Common.Dialogs;

namespace PrideZa.Modules
{
	/// <summary>
	/// Helper for modules - like closing along other module
	/// </summary>
	public static class ModuleHelper
	{

		/// <summary>
		/// Function to check opened others modules. 
		/// </summary>
		/// <param name="dialogService">Service used to ask the user</param>
		/// <param name="modules">Modules to check</param>
		/// <returns>True if module is closed or doesn't exist, false if user doesn't want to close opennig module</returns>
		public static bool IsModuleClosedOrAskUser(IDialogService dialogService, params AppAutomation.IModule[] modules)
		{ 
			// With no modules passed, or none running, the loop asks nothing and the method
			// returns true.
			foreach (var module in modules)
			{
				// if module is running - ask to kill
				if ((module.Status & AppAutomation.ModuleStatus.Running) != 0)
				{
					bool ret = false;

					// The answer is read from ret right after this call, so a Yes only counts if
					// the callback has already run by the time ShowQuestion returns.
					dialogService.ShowQuestion(string.Format(AppStrings.CloseModuleQuestion, module.Name), null, false, dialogResult =>
					{
						if (dialogResult.Result != ButtonResult.Yes)
						{
							ret = false;
							return;
						}
						module.Close();
						ret = true;
						return;
					});
					
					// Stops at the first running module the user declines to close; modules after
					// it are neither asked about nor closed.
					if (!ret) return false;
				}
			}

			// can continue
			return true;
		}
	}
}
