/*
 * Reduces actions over LEXSettingsState by working on a copy of it: the load-extremes settings are
 * saved through the app-settings service, updated via ReducerHelper, replaced on load, or rebuilt
 * by replaying a nested action sequence.
 */
using GALVENO.ApplicationSettings.LoadExtremes;
using GALVENO.Common;
using GALVENO.ProjectData;
using Redux;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsStore.Actions;


namespace PrideZa.SettingsStore.Reducers
{
	using GALVENO.Common.Store.Actions;

	public class LEXSettingsReducer : IAction
	{
		private readonly IAppSettings appSettingsService;

		public LEXSettingsReducer(IAppSettings appSettingsService)
		{
			this.appSettingsService = appSettingsService;
		}

		public LEXSettingsState Invoke(LEXSettingsState state, IAction action)
		{
			var newState = new LEXSettingsState(state);

			if (action is SaveSettingsAction)
			{
				appSettingsService.SetSettings(newState.LoadExtremesSetings);
				return newState;
			}

			if (action is UpdateSettingsAction saveAction1)
			{
				ReducerHelper.UpdateSettings(newState, saveAction1.Item);
				return newState;
			}

			if (action is LoadSettingsAction loadAction)
			{
				// A loaded object that is not ILoadExtremesSetings makes this cast throw
				// InvalidCastException.
				newState.LoadExtremesSetings = (ILoadExtremesSetings)loadAction.Settings;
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

			// The caller's instance comes back, without the copy, when the action matches no
			// branch.
			return state;
		}
	}
}
