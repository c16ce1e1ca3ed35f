/*
 * Replaces the persistent settings wholesale. On create or open it takes the action's shared
 * settings, and on SetAppSettingsActions the settings set directly.
 */
using PrideZa.Store.Actions;
using PrideZa.Store.States;
using Redux;

namespace PrideZa.Store.Reducers
{
	internal class AppStatePersistentReducer
	{
		internal AppStatePersistentReducer()
		{
		}

		public AppStatePersistent Invoke(AppStatePersistent appSettings, IAction action)
		{
			switch (action)
			{
				case CreateProjectAction a:
					return new AppStatePersistent { AppSettings = a.SharedAppSettings };

				case OpenProjectAction a:
					return new AppStatePersistent { AppSettings = a.SharedAppSettings };

				case SetAppSettingsActions a:
					return new AppStatePersistent { AppSettings = a.AppSettings };
			}

			// Other actions keep the incoming object.
			return appSettings;
		}
	}
}
