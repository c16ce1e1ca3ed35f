/*
 * Carries the inputs and intermediate values for concrete bearing formulas across several design
 * codes, from bearing strengths and factors to base plate thickness and yield strength. Every
 * member is settable, so the context is mutable scratch space shared by whichever formulas use it.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IConcreteBlockFormulasContext
    {
        double PhiCrt { get; set; }
        double OmegaCrt { get; set; }
        double FckExt1 { get; set; }
        double FckExt2 { get; set; }
        double FckExt { get; set; }
        double CrtBearingStrength { get; set; }
        double Fc { get; set; }
        double BetaC_CHN { get; set; }
        double BetaL_CHN { get; set; }
        double OmegaFactor { get; set; }
        /// <summary>
        /// Unlike the other members, this holds a CrtCompCheckIS object rather than a number.
        /// </summary>
        CrtCompCheckIS CrtCompCheckIS { get; set; }
        double GammaM0_IS { get; set; }
        double BasePlateThickness { get; set; }
        double BasePlateFy { get; set; }
        double EffAreaOffset { get; set; } // c
        double Fjd { get; set; }
        double Kj { get; set; }
        double GammaC { get; set; }
        double Betaj { get; set; }
        double AlphaCC { get; set; }
        double AddBearingWidth { get; set; }
    }

}
