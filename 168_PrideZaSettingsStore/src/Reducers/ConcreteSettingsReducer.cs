/*
 * Turns settings actions into a new ConcreteSettingsState copied from the previous one. Saving
 * writes the copy's ConcreteSettings to the app-settings service, updating defers to
 * ReducerHelper, loading replaces the settings, and a sequence threads each inner action through
 * Invoke.
 */
using GALVENO.Common;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Code;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ProjectData;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsStore.States;
using Redux;

namespace PrideZa.SettingsStore.Reducers
{
	using GALVENO.Common.Store.Actions;
	public class ConcreteSettingsReducer : Redux.IAction
	{
		private readonly IAppSettings appSettingsService;

		public ConcreteSettingsReducer( IAppSettings appSettingsService)
		{
			this.appSettingsService = appSettingsService;
		}

		public ConcreteSettingsState Invoke(ConcreteSettingsState state, IAction action)
		{
			var newState = new ConcreteSettingsState(state);

			if (action is SaveSettingsAction)
			{
				appSettingsService.SetSettings(newState.ConcreteSettings);
				return newState;
			}

			if (action is UpdateSettingsAction saveAction1)
			{
				ReducerHelper.UpdateSettings(newState, saveAction1.Item);
				return newState;
			}

			if (action is LoadSettingsAction loadAction)
			{
				// The direct cast throws InvalidCastException when the loaded object is not
				// IConcreteSettings.
				newState.ConcreteSettings = (IConcreteSettings)loadAction.Settings;
				return newState;
			}

			if (action is ActionSequence sequence)
			{
				foreach (var act in sequence)
				{
					// Each nested call copies again, and an empty sequence returns the single copy
					// made at the top.
					newState = this.Invoke(newState, act);
				}
				return newState;

			}

			return state;
		}
	}
}
