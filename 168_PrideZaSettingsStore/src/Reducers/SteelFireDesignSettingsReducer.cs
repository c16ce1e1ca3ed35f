/*
 * Reduces steel fire design settings state in the same way as the solver reducer. Invoke copies
 * the incoming state first, so save, update, load and sequence actions all act on the copy and
 * return it. Only unrecognised actions return the original state object.
 */
using GALVENO.Common.Store.Actions;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.Solver;
using Redux;
using PrideZa.SettingsStore.States;
using GALVENO.ProjectData;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.Actions;

namespace PrideZa.SettingsStore.Reducers
{
    /// <summary>
    /// SteelFireDesignSettingsReducer
    /// </summary>
    public class SteelFireDesignSettingsReducer : IAction
    {
        /// <summary>
        /// Receives the current steel fire design settings whenever a save action arrives.
        /// </summary>
        readonly IAppSettings appSettingsService;
        public SteelFireDesignSettingsReducer(IAppSettings appSettingsService)
        {
            this.appSettingsService = appSettingsService;
        }

        /// <summary>
        /// Invoke
        /// </summary>
        public SteelFireDesignSettingsState Invoke(SteelFireDesignSettingsState state, IAction action)
        {
            var newState = new SteelFireDesignSettingsState(state);

            if (action is SaveSettingsAction)
            {
                appSettingsService.SetSettings(newState.SteelFireDesignSettings);
                return newState;
            }
            else if (action is UpdateSettingsAction)
            {
                ReducerHelper.UpdateSettings(newState, (action as UpdateSettingsAction).Item);
                return newState;
            }
            else if (action is LoadSettingsAction)
            {
                // The loaded settings replace the copy's settings by reference, and the cast
                // throws if the action carries another settings type.
                newState.SteelFireDesignSettings = (ISteelFireDesignSettings)(action as LoadSettingsAction).Settings;
                return newState;
            }
            else if (action is ActionSequence)
            {
                // Each child action receives the state produced by the previous one, and nested
                // sequences are handled by the same recursion.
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
