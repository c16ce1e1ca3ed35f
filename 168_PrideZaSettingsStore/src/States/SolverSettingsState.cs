/*
 * State wrapping solver settings for the settings store, with a localized display name and a fixed
 * tag.
 */
using GALVENO.ApplicationSettings.Code;
using GALVENO.ApplicationSettings.Solver;

namespace PrideZa.SettingsStore.States
{
    public class SolverSettingsState : ISettingsState
    {
        public SolverSettingsState()
        {
        }

        public SolverSettingsState(ISolverSettings solverSettings)
        {
            SolverSettings = solverSettings;
        }

        /// <summary>
        /// Shallow copy: the new state holds the same solver settings object as the source.
        /// </summary>
        public SolverSettingsState(SolverSettingsState source)
        {
            SolverSettings = source.SolverSettings;
        }

        public ISolverSettings SolverSettings { get; set; }
        
        public string GetDisplayName()
        {
            return Properties.Resource.SolverSetup;
        }

        public string GetSettingsTag()
        {
            return "ISolverSettings";
        }
    }
}
