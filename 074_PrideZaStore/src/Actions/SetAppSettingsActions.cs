/*
 * Carries an application settings object into the store as the action's read-only payload.
 */
using GALVENO.ProjectData;
using Redux;

namespace PrideZa.Store.Actions
{
	public sealed class SetAppSettingsActions : IAction
	{
		public SetAppSettingsActions(IAppSettings settings)
		{
			AppSettings = settings;
		}

		public IAppSettings AppSettings { get; }
	}
}
