/*
 * Reduces solver settings state for the Redux store. Each call copies the incoming state with the
 * state's copy constructor and works on that copy. A save hands the settings to the app settings
 * service, an update applies the edited item through ReducerHelper, and a load replaces the
 * settings with those carried by the action. An action sequence folds its child actions in order,
 * and any other action returns the original state object unchanged.
 */
using GALVENO.Common.Store.Actions;
using GALVENO.ApplicationSettings.Solver;
using Redux;
using PrideZa.SettingsStore.States;
using GALVENO.ProjectData;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.Actions;

namespace PrideZa.SettingsStore.Reducers
{
    public class SolverSettingsReducer : IAction
    {
        readonly IAppSettings appSettingsService;
        public SolverSettingsReducer(IAppSettings appSettingsService)
        {
            this.appSettingsService = appSettingsService;
        }

        public SolverSettingsState Invoke(SolverSettingsState state, IAction action)
        {
            var newState = new SolverSettingsState(state);

            if (action is SaveSettingsAction)
            {
                appSettingsService.SetSettings(newState.SolverSettings);
                return newState;
            }
            else if (action is UpdateSettingsAction)
            {
                ReducerHelper.UpdateSettings(newState, (action as UpdateSettingsAction).Item);
                return newState;
            }
            else if (action is LoadSettingsAction)
            {
                // The cast throws if the action carries settings of another type.
                newState.SolverSettings = (ISolverSettings)(action as LoadSettingsAction).Settings;
                return newState;
            }
            else if (action is ActionSequence)
            {
                foreach (var item in (action as ActionSequence))
                {
                    newState = Invoke(newState, item);
                }
                return newState;
            }
            return state;
        }

    }
}
