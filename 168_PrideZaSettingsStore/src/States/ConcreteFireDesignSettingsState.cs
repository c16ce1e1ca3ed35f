/*
 * State wrapping concrete fire design settings; the copy constructor shares the source's settings
 * object rather than cloning it.
 */
using GALVENO.ApplicationSettings.FireDesign;

namespace PrideZa.SettingsStore.States
{
    public class ConcreteFireDesignSettingsState : ISettingsState
    {
        public ConcreteFireDesignSettingsState()
        {
        }

        public ConcreteFireDesignSettingsState(IConcreteFireDesignSettings frdSettings)
        {
            FireDesignSettings = frdSettings;
        }

        public ConcreteFireDesignSettingsState(ConcreteFireDesignSettingsState source)
        {
            FireDesignSettings = source.FireDesignSettings;
        }

        public IConcreteFireDesignSettings FireDesignSettings { get; set; }

        public string GetDisplayName()
        {
            // Same display name as the steel fire design state, so only the tag tells the two
            // apart.
            return Properties.Resource.FireDesign;
        }

        public string GetSettingsTag()
        {
            return "IConcreteFireDesignSettings";
        }
    }
}
