/*
 * State wrapping concrete settings; copying a state shares the same settings reference, so edits
 * made through one state show in the other.
 */
using GALVENO.ApplicationSettings.Concrete;

namespace PrideZa.SettingsStore.States
{
    public class ConcreteSettingsState : ISettingsState
    {
        public ConcreteSettingsState()
        {
        }

        public ConcreteSettingsState(IConcreteSettings concreteSettings)
        {
            ConcreteSettings = concreteSettings;
        }

        public ConcreteSettingsState(ConcreteSettingsState source)
        {
            ConcreteSettings = source.ConcreteSettings;
        }

        public IConcreteSettings ConcreteSettings { get; set; }

        public string GetDisplayName()
        {
            return Properties.Resource.ConcreteSetup;
        }

        public string GetSettingsTag()
        {
            // Fixed tag naming the interface, independent of the object held.
            return "IConcreteSettings";
        }
    }
}
