/*
 * State wrapping the pre-design settings that the factories' CreateDefaultPDSettings builds;
 * copies share the settings object.
 */
using GALVENO.ApplicationSettings.PreDesign;

namespace PrideZa.SettingsStore.States
{
    public class PDSettingsState : ISettingsState
    {
        public PDSettingsState()
        {
        }

        public PDSettingsState(IPDSettings pDSettings)
        {
            PDSettings = pDSettings;
        }

        public PDSettingsState(PDSettingsState source)
        {
            PDSettings = source.PDSettings;
        }

        public IPDSettings PDSettings { get; set; }

        public string GetDisplayName()
        {
            return Properties.Resource.PreDesign;
        }

        public string GetSettingsTag()
        {
            // Fixed tag, the same whichever unit system the settings carry.
            return "IPDSettings";
        }
    }
}
