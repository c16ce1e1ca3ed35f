/*
 * Describes a settings template: its name, whether it is the default, selected or
 * factory-supplied, and its unit system. The constructor maps isToplevel onto IsFactoryTemplate,
 * leaves IsSelected false and defaults to SI units.
 */
using GALVENO.Units;


namespace PrideZa.SettingsStore.BasicTypes
{
    public class SettingsTemplateInfo : ISettingsTemplateInfo
    {
        public string Name { get; set; }
        public bool IsDefault { get; set; }

        public bool IsSelected { get; set; }

        public bool IsFactoryTemplate { get; set; }

        public EUnitSystem UnitSystem { get; set; }

        public SettingsTemplateInfo(string name, bool isDefault, bool isToplevel = true, EUnitSystem unitSystem = EUnitSystem.SI)
        {
            this.Name = name;
            this.IsDefault = isDefault;
            this.IsFactoryTemplate = isToplevel;
            UnitSystem = unitSystem;
        }
    }
}
