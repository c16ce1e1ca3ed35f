/*
 * State wrapping load extremes settings for the settings store; its tag is a fixed interface name.
 */
using GALVENO.ApplicationSettings.LoadExtremes;

namespace PrideZa.SettingsStore.States
{
    public class LEXSettingsState : ISettingsState
    {
        public LEXSettingsState()
        {
        }

        public LEXSettingsState(ILoadExtremesSetings loadExtremesSetings)
        {
            LoadExtremesSetings = loadExtremesSetings;
        }

        /// <summary>
        /// Copies the reference only, so both states point at one settings object and an edit
        /// through either shows in both.
        /// </summary>
        public LEXSettingsState(LEXSettingsState source)
        {
            LoadExtremesSetings = source.LoadExtremesSetings;
        }

        public ILoadExtremesSetings LoadExtremesSetings { get; set; }

        public string GetDisplayName()
        {
            return Properties.Resource.LoadExtremes;
        }

        public string GetSettingsTag()
        {
            return "ILoadExtremesSetings";
        }
    }
}
