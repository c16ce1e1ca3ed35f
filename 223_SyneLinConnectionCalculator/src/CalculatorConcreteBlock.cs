using System;

namespace SyneLin.ConnectionCalculator
{
    /// <summary>
    /// Bearing strength of the concrete under a base plate by EN 1993-1-8 6.2.5 and EN 1992-1-1 6.7.
    /// </summary>
    public static class CalculatorConcreteBlock
    {
        /// <summary>
        /// Concentration factor k_j = sqrt(A_c1 / A_c0), between 1 and 3 (EN 1992-1-1 (6.63)), A_c0
        /// the loaded (effective) area and A_c1 the supporting area.
        /// </summary>
        public static double ConcentrationFactor(double loadedArea, double supportingArea)
        {
            return Math.Max(1.0, Math.Min(Math.Sqrt(supportingArea / loadedArea), 3.0));
        }

        /// <summary>
        /// Design bearing strength of the joint f_jd = beta_j * k_j * alpha_cc * f_ck / gamma_c
        /// (EN 1993-1-8 (6.6) with F_Rdu of EN 1992-1-1 (6.63)).
        /// </summary>
        public static double ConcreteBlockCompressiveResistance(double alphaCC, double betaJ, double kj, double fck, double gammaC)
        {
            return betaJ * kj * alphaCC * fck / gammaC;
        }
    }
}
