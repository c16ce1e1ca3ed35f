/*
 * Carries weld strength inputs, resistance results, stresses, element geometry and factors for
 * weld formulas across design codes. Every member except ChecksNonconformities is read-write, so
 * formulas can store intermediate values such as stresses or reduced lengths back into the object
 * they read from. Code-specific members sit beside the general ones.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IWeldFormulasContext
    {
        double Fuw { get; set; }
        double PhiW { get; set; }
        double OmegaW { get; set; }
        double WeldResistance { get; set; }
        double BaseMetalResistance { get; set; }
        double SigmaPerpendicularResistance { get; set; }
        double EquivalentStressResistance { get; set; }
        double MaxEquivalentStress { get; set; }

        double PlasticCapacity { get; set; }
        double WeldElemArea { get; set; }
        double Xu { get; set; }
        double ThetaWeld { get; set; }
        bool AiscDirectionalStrengthIncrease { get; set; }
        double Theta1Weld { get; set; }
        double Theta2Weld { get; set; }
        double Mw { get; set; }

        double FusionAreaElem { get; set; }
        double FuBaseMetal { get; set; }
        double FnWeld { get; set; }

        /// <summary>
        /// LengthElemReduced and LengthReduced are separate values, and nothing here ties one to
        /// the other.
        /// </summary>
        double LengthElemReduced { get; set; }
        double LengthReduced { get; set; }

        double BetaW { get; set; }
        double GammaM0 { get; set; }
        double GammaM2 { get; set; }

        // SNIP
        double BetaF_SNIP { get; set; }
        double BetaZ_SNIP { get; set; }
        double Rwf_SNIP { get; set; }
        double Rwz_SNIP { get; set; }
        double GammaC { get; set; }
        double GammaWm_SNIP { get; set; }

        double Fexx { get; set; }
        double Fnbm { get; set; }
        double Awe { get; set; }
        double Abm { get; set; }

        /// <summary>
        /// A bool flag, distinct from the double BaseMetalResistance above.
        /// </summary>
        bool BaseMetalCapacity { get; set; }

        /// <summary>
        /// Get-only, unlike DetailingChecksWeld below, which has the same type. The object can be
        /// read but not replaced through this interface.
        /// </summary>
        DetailingChecksWeld ChecksNonconformities { get; }
        DetailingChecksWeld DetailingChecksWeld { get; set; }

        double BetaF_CHN { get; set; }
        double SigmaPerpendicular { get; set; }
        double SigmaPerpendicularMax { get; set; }
        double Taux { get; set; }
        double Tauy { get; set; }
        bool IsButtWeld { get; set; }

        // IS
        double GammaMw_IS { get; set; }

        // HKCE
        double WeldTheta_HK { get; set; }
        double WeldCoeffK_HK { get; set; }
        bool IsWeldDesignStrengthTableValue { get; set; }
        bool IsEcenWeldMaterialAndElectrode { get; set; }
        double Ue { get; set; }
        double Us { get; set; }

        /// <summary>
        /// Enum-typed members, though C# still accepts undefined values cast into an enum.
        /// </summary>
        WeldPositionSNIP WeldPositionSNIP { get; set; }
        WeldingTypeSNIP WeldingTypeSNIP { get; set; }
    }

}
