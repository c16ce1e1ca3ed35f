/*
 * Declares a source of default settings that also reports its design code name. It exposes default
 * costs for steel parts, fillet and butt welds and bolt grades, both as properties and through a
 * lookup by CostItemType. It also creates a default settings object for each settings kind.
 */
using GALVENO.ApplicationSettings;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;

namespace PrideZa.SettingsStore.SettingsFactory;

/// <summary>
/// Provides common operations for settings factory
/// </summary>
public interface ISettingsFactory
{
    #region "Cost constants"
    
    double DefaultSteelPartCost { get; }
    double DefaultFilletWeldsCost { get; }
    double DefaultButtWeldsCost { get; }
    double DefaultBoltGradesCost { get; }
    
    double GetDefaultCost(CostItemType costItemType);
    
    #endregion

    #region "Settings Instances distributces"

    ISettings CreateDefaultCodeSettings();
    ISettings CreateDefaultCostSettings();
    ISettings CreateDefaultPDSettings(EUnitSystem unitSystem);
    ISettings CreateDefaultSolverSettings();
    ISettings CreateDefaultConcreteSettings();
    /// <summary>
    /// Both the concrete and the steel fire design defaults depend on the given fire resistance
    /// class, while pre-design defaults depend on a unit system.
    /// </summary>
    ISettings CreateDefaultConcreteFireDesignSettings(FireResistanceClassType fireResistanceClass);
    ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass);
    ISettings CreateDefaultLoadExtremesSettings();
       
    #endregion

    string GetDesignCodeName();
}
