/*
 * Holds inputs and intermediate values for preloaded bolt formulas: slip coefficients, preload
 * forces, bolt areas and strengths, filler and hole factors, and code-specific factors grouped by
 * suffix comments. All members are read-write, so one object accumulates values as setup and
 * checks run. A value read before it is set is whatever the implementer defaults it to.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IPreBoltFormulasContext
    {
        double SlipCoeff { get; set; }
        double Nti { get; set; }
        double CoeffKh { get; set; }
        double PhiBoltTensionShear { get; set; }
        double SlipFactorCs { get; set; }
        double SlipCoeffKs { get; set; }
        DetailingChecksBolt DetailingChecksBolt { get; set; }
        double ConnectorTensileArea { get; set; }
        double ConnectorGrossArea { get; set; }
        double ConnectorFu { get; set; }
        double ConnectorFy { get; set; }
        double ConnectorBoreHole { get; set; }
        double ConnectorDiameter { get; set; }
        double SlipGammaH_SNIP { get; set; }
        double SlipGammaB_SNIP { get; set; }
        double SlipGammaBtens_SNIP { get; set; }
        double DesignPreloadStrength { get; set; }
        double Qbh { get; set; }
        /// <summary>
        /// DesignPreloadStrength, BoltPreloadedForce, PreloadingForceProofStress and
        /// BoltPreloadingForce are four independent properties. The interface does not derive any
        /// one of them from another.
        /// </summary>
        double BoltPreloadedForce { get; set; }

        double PreloadingForceProofStress { get; set; }
        double BoltSlipRes_Phi { get; set; }
        double Fnt { get; set; }
        /// <summary>
        /// IsFntTableValue and IsPreloadedForceTableValue are flags stored beside the values they
        /// name, and each is set independently of them.
        /// </summary>
        bool IsFntTableValue { get; set; }
        double Tb { get; set; }
        double ConstDu { get; set; }
        double FillersFactorHf { get; set; }
        double CoeffKsc { get; set; }
        BoltShearType BoltShearType { get; set; }
        double OmegaTensileShear { get; set; }
        double OmegaSlipRes { get; set; }
        double PreBoltHoleFactor { get; set; }
        bool IsPreloadedForceTableValue { get; set; }

        // IS values
        double GammaMf_IS { get; set; }
        double GammaM0_IS { get; set; }
        double Vnsf_IS { get; set; }
        double Tnf_IS { get; set; }

        // EN values
        double Gamma_M2_EN { get; set; }
        double K2_EN { get; set; }
        double PlateThicknessForPunching { get; set; }
        double PlateFuForPunching { get; set; }
        double BoltHeadOrNutDimension { get; set; }
        double BoltPreloadingForce { get; set; }
        double Ks_EN { get; set; }
        double Gamma_M3_EN { get; set; }
        /// <summary>
        /// Declared as int, so the count is a whole number, but the type enforces no lower bound.
        /// </summary>
        int NumberOfFrictionSurfaces { get; set; }
    }
}
