/*
 * Lists display unit settings for the main quantities, such as structural and cross-section
 * lengths, angles, forces, moments, stresses and times. Each entry is a UnitSettingItem carrying a
 * unit sign, a decimal count and a format, as the imperial provider fills them in.
 */
using GALVENO.Units;

namespace PrideZa.SharedSettings.Models;

public class Main
{
    public UnitSettingItem LengthStructure { get; set; }

    public UnitSettingItem LengthCrossSection { get; set; }

    public UnitSettingItem PlateOrWeldThickness { get; set; }

    public UnitSettingItem Angle { get; set; }

    public UnitSettingItem Force { get; set; }

    public UnitSettingItem Moment { get; set; }

    public UnitSettingItem Stress { get; set; }

    public UnitSettingItem Temperature { get; set; }

    public UnitSettingItem Coefficient { get; set; }

    public UnitSettingItem Curvature { get; set; }

    public UnitSettingItem Time { get; set; }

    public UnitSettingItem ShortTime { get; set; }

    public UnitSettingItem RelativeHumidity { get; set; }
}
