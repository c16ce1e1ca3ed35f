/*
 * Describes one settings template: its name, unit system, and default, factory and selected flags.
 */
using GALVENO.Units;

namespace PrideZa.SettingsStore.BasicTypes;

public interface ISettingsTemplateInfo
{
    bool IsDefault { get; set; }

    bool IsFactoryTemplate { get; set; }

    bool IsSelected { get; set; }

    string Name { get; set; }

    EUnitSystem UnitSystem { get; set; }
}
