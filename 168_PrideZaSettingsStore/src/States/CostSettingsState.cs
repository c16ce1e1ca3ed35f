/*
 * State wrapping cost settings for the settings store, with a fixed tag and a localized display
 * name.
 */
using GALVENO.ApplicationSettings.Cost;

namespace PrideZa.SettingsStore.States
{
    public class CostSettingsState : ISettingsState
    {
        public CostSettingsState()
        {
        }

        public CostSettingsState(ICostSettings costSettings)
        {
            CostSettings = costSettings;
        }

        /// <summary>
        /// Reads source.CostSettings.Currency, so the source must hold non-null cost settings. The
        /// settings reference itself is shared, not cloned.
        /// </summary>
        public CostSettingsState(CostSettingsState source)
        {
            CostSettings = source.CostSettings;
            this.previousCurrency = source.CostSettings.Currency;
        }

        public ICostSettings CostSettings { get; set; }

        private string previousCurrency { get; }

        public string GetDisplayName()
        {
            return Properties.Resource.Cost;
        }

        public string GetSettingsTag()
        {
            return "ICostSettings";
        }
    }
}
