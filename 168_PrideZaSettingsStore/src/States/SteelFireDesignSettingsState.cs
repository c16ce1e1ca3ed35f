/*
 * State wrapping steel fire design settings; it shares its display name with the concrete fire
 * design state but has its own tag.
 */
using GALVENO.ApplicationSettings.FireDesign;

namespace PrideZa.SettingsStore.States
{
    public class SteelFireDesignSettingsState : ISettingsState
    {
        public SteelFireDesignSettingsState()
        {
        }

        public SteelFireDesignSettingsState(ISteelFireDesignSettings SteelFireSettings)
        {
            SteelFireDesignSettings = SteelFireSettings;
        }

        /// <summary>
        /// Copies only the reference, so a settings object edited through one state changes in
        /// both.
        /// </summary>
        public SteelFireDesignSettingsState(SteelFireDesignSettingsState source)
        {
            SteelFireDesignSettings = source.SteelFireDesignSettings;
        }

        public ISteelFireDesignSettings SteelFireDesignSettings { get; set; }

        public string GetDisplayName()
        {
            return Properties.Resource.FireDesign;
        }

        public string GetSettingsTag()
        {
            return "ISteelFireDesignSettings";
        }
    }
}
