/*
 * Weld design methods numbered from 0 by position, so FullStrength is the default.
 */
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    // To SupportedWeldingMethod
    public enum WeldAutodesignMethod
    {
        FullStrength,
        MinDuctility,
        FullStrengthWithOverstrengthFactor,
        CapacityEstimation
    }
}
