/*
 * Carries project settings into the store as the action's only payload, which is read-only after
 * construction.
 */
using PrideZa.Store.Presentation;
using Redux;

namespace PrideZa.Store.Actions
{
	public class SetProjectSettingsAction : IAction
	{
		public SetProjectSettingsAction(ProjectSettingsCBT projectSettings)
		{
			ProjectSettingsCBT = projectSettings;
		}

		public ProjectSettingsCBT ProjectSettingsCBT { get; }
	}
}
