/*
 * Reduces actions over CostSettingsState by copying the state and then persisting, updating,
 * loading or replaying a sequence of actions against that copy; unknown actions hand back the
 * original instance.
 */
using GALVENO.ApplicationSettings.Cost;
using GALVENO.Common;
using GALVENO.ApplicationSettings;
using GALVENO.ProjectData;
using SyneLin.WsLibCssService;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsStore.States;
using Redux;

namespace PrideZa.SettingsStore.Reducers
{
	using GALVENO.Common.Store.Actions;

	public class CostSettingsReducer : Redux.IAction
	{
		private readonly IAppSettings appSettingsService;

		public CostSettingsReducer(IAppSettings appSettingsService)
		{
			this.appSettingsService = appSettingsService;
		}

		public CostSettingsState Invoke(CostSettingsState state, IAction action)
		{
			var newState = new CostSettingsState(state);

			if (action is SaveSettingsAction)
			{
				appSettingsService.SetSettings(newState.CostSettings);
				return newState;
			}

			if (action is UpdateSettingsAction saveAction1)
			{
				// The update path also forwards the action's ActionType to ReducerHelper alongside
				// the item.
				ReducerHelper.UpdateSettings(newState, saveAction1.Item, saveAction1.ActionType);
				return newState;
			}

			if (action is LoadSettingsAction loadAction)
			{
				newState.CostSettings = (ICostSettings)loadAction.Settings;
				return newState;
			}

			if (action is ActionSequence sequence)
			{
				foreach (var act in sequence)
				{
					// Inner actions run in order, each receiving the state the previous one
					// produced.
					newState = this.Invoke(newState, act);
				}
				return newState;

			}

			return state;
		}
	}
}
