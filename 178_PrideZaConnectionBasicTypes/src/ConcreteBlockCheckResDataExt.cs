using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result of a concrete block bearing check: the result fields and the values of the code's
    /// formulas together, filled by each code's concrete block calculator.
    /// </summary>
    public class ConcreteBlockCheckResDataExt : BaseCheckResDataExt, IConcreteBlockCheckResData, IConcreteBlockFormulasContext
    {
        public double AverageStress { get; set; }
        public double Nsd { get; set; }
        public double Aeff { get; set; }
        public double Aeff2 { get; set; }
        public double AeffNet { get; set; }
        /// <summary>
        /// Loaded area A1 of the bearing check; the codes that use it set it beside Aeff.
        /// </summary>
        public double A1 { get; set; }
        public double UnityCheckStress { get; set; }
        public double Fck { get; set; }
        public double FckFactored { get; set; }
        public double Fc { get; set; }
        public double PhiC { get; set; }
        public double Psi_SNIP { get; set; }
        public double PhiB_SNIP { get; set; }
        public double GammaB_SNIP { get; set; }
        public bool ReinforcedConcretePad { get; set; }
        public string ConcreteGrade { get; set; }

        public double PhiCrt { get; set; }
        public double OmegaCrt { get; set; }
        public double FckExt1 { get; set; }
        public double FckExt2 { get; set; }
        public double FckExt { get; set; }
        public double CrtBearingStrength { get; set; }
        public double BetaC_CHN { get; set; }
        public double BetaL_CHN { get; set; }
        public double OmegaFactor { get; set; }
        public CrtCompCheckIS CrtCompCheckIS { get; set; }
        public double GammaM0_IS { get; set; }
        public double BasePlateThickness { get; set; }
        public double BasePlateFy { get; set; }
        public double EffAreaOffset { get; set; }
        public double Fjd { get; set; }
        public double Kj { get; set; }
        public double GammaC { get; set; }
        public double Betaj { get; set; }
        public double AlphaCC { get; set; }
        public double AddBearingWidth { get; set; }

        public ConcreteBlockCheckResDataExt()
        {
        }
    }
}
