/*
 * Reduces settings actions into a fresh ConcreteFireDesignSettingsState. Each call first copies
 * the incoming state. Save persists the copy's FireDesignSettings through the injected
 * app-settings service, Update hands the copy to ReducerHelper, Load swaps in the action's
 * settings, and an ActionSequence replays each inner action in order against the running result.
 */
using GALVENO.Common;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ProjectData;
using Redux;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsStore.Actions;

namespace PrideZa.SettingsStore.Reducers
{
	using GALVENO.Common.Store.Actions;
	public class ConcreteFireDesignSettingsReducer : IAction
	{
		private readonly IAppSettings appSettingsService;

		public ConcreteFireDesignSettingsReducer( IAppSettings appSettingsService)
		{
			this.appSettingsService = appSettingsService;
		}

		public ConcreteFireDesignSettingsState Invoke(ConcreteFireDesignSettingsState state, IAction action)
		{
			var newState = new ConcreteFireDesignSettingsState(state);

			if (action is SaveSettingsAction)
			{
				appSettingsService.SetSettings(newState.FireDesignSettings);
				return newState;
			}

			if (action is UpdateSettingsAction saveAction1)
			{
				ReducerHelper.UpdateSettings(newState, saveAction1.Item);
				return newState;
			}

			if (action is LoadSettingsAction loadAction)
			{
				newState.FireDesignSettings = (IConcreteFireDesignSettings)loadAction.Settings;
				return newState;
			}

			if (action is ActionSequence sequence)
			{
				foreach (var act in sequence)
				{
					newState = this.Invoke(newState, act);
				}
				return newState;

			}

			// Unrecognised actions return the original instance instead of the copy made above.
			return state;
		}
	}
}
