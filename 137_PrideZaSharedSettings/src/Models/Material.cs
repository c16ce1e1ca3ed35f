/*
 * Lists display unit settings for material quantities, namely mass, unit weight and the thermal
 * properties, each as a UnitSettingItem with sign, decimals and format.
 */
using GALVENO.Units;

namespace PrideZa.SharedSettings.Models;

public class Material
{
    public UnitSettingItem Mass { get; set; }

    public UnitSettingItem UnitWeight { get; set; }

    public UnitSettingItem CoefficientOfThermalExpansion { get; set; }

    public UnitSettingItem ThermalConductivity { get; set; }

    public UnitSettingItem SpecificHeat { get; set; }

    public UnitSettingItem HeatTransferConvection { get; set; }
}
