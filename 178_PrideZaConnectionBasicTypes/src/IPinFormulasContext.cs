/*
 * Carries the pin geometry, material strengths and partial factors that pin formulas read, along
 * with the detailing check object. All members are settable, so one context can be filled before
 * the formulas run and changed between them.
 */
using GALVENO.Connections.Data.Detailing;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IPinFormulasContext
    {
        double PinCrossSectionalArea { get; set; }
        double PinSectionModulus { get; set; }
        double PinDiameter { get; set; }
        double PinHoleDiameter { get; set; }
        double PinUltimateTensileStrength { get; set; }
        double PinYieldStrength { get; set; }
        double ConnectedPartYieldStrength { get; set; }
        double ConnectedPartThicknessForBearing { get; set; }

        /// <summary>
        /// Stored separately from PinYieldStrength and ConnectedPartYieldStrength. Nothing here
        /// derives it from them.
        /// </summary>
        double DecisiveYieldStrengthForBearing { get; set; }

        // only for SC and SNIP
        double ModulusOfElasticityForContactBearing { get; set; }
        double YieldStrengthForContactBearing { get; set; }
        double ConnectedPartThicknessForContactBearing { get; set; }
        double PinBearingForceForContactBearing { get; set; }

        double GammaM0 { get; set; }
        double GammaM2 { get; set; }
        double GammaM6ser { get; set; }
        double GammaMfi { get; set; }

        DetailingChecksPin DetailingChecksPin { get; set; }
    }

}
