using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator
{
    /// <summary>
    /// Resistances of bolts and anchors shared by the code checks, by EN 1993-1-8 (Table 3.4,
    /// 3.6.1, 3.9) unless a member says otherwise. Units are SI: m, m2, Pa, N.
    /// </summary>
    public static class CalculatorGeneral
    {
        /// <summary>
        /// Factor alpha_v of the shear resistance (Table 3.4): 0.6 where the shear plane passes
        /// through the unthreaded part, and through the thread for classes 4.6, 5.6 and 8.8;
        /// 0.5 through the thread for the other classes (4.8, 5.8, 6.8, 10.9).
        /// </summary>
        public static double GetAlphaV(string gradeName, bool shearPlaneThread)
        {
            if (!shearPlaneThread)
            {
                return 0.6;
            }

            string grade = (gradeName ?? string.Empty).Trim();
            string[] sixTenths = { "4.6", "5.6", "8.8" };
            return sixTenths.Any(g => grade == g || grade.EndsWith(" " + g)) ? 0.6 : 0.5;
        }

        /// <summary>
        /// Area of the bolt in shear: the tensile stress area A_s where the shear plane passes
        /// through the thread, else the gross area A.
        /// </summary>
        public static double GetShearArea(double tensileArea, double grossArea, bool shearPlaneThread)
        {
            return shearPlaneThread ? tensileArea : grossArea;
        }

        /// <summary>
        /// Shear resistance per shear plane F_v,Rd = beta_p * alpha_v * f_ub * A / gamma_M2
        /// (Table 3.4, 3.6.1(12)).
        /// </summary>
        public static double BoltShearResistance(double tensileArea, double grossArea, double fub, double gammaM2, bool shearPlaneThread, string gradeName, double betaP)
        {
            double area = GetShearArea(tensileArea, grossArea, shearPlaneThread);
            return betaP * GetAlphaV(gradeName, shearPlaneThread) * fub * area / gammaM2;
        }

        /// <summary>
        /// Factor k2 of the tension resistance (Table 3.4): 0.9 (0.63 is for countersunk bolts).
        /// </summary>
        public static double GetFactorK2()
        {
            return 0.9;
        }

        /// <summary>
        /// Tension resistance F_t,Rd = k2 * f_ub * A_s / gamma_M2 (Table 3.4); limit, when not NaN,
        /// is an upper bound of the result.
        /// </summary>
        public static double BoltTensionResistance(double k2, double fub, double tensileArea, double gammaM2, double limit)
        {
            double resistance = k2 * fub * tensileArea / gammaM2;
            return double.IsNaN(limit) ? resistance : Math.Min(resistance, limit);
        }

        /// <summary>
        /// Punching shear resistance B_p,Rd = 0.6 * pi * d_m * t_p * f_u / gamma_M2 (Table 3.4).
        /// </summary>
        public static double BoltPunchingResistance(double headDiameter, double plateThickness, double plateFu, double gammaM2)
        {
            return 0.6 * Math.PI * headDiameter * plateThickness * plateFu / gammaM2;
        }

        /// <summary>
        /// Bearing resistance F_b,Rd = k1 * alpha_b * k_t * f_u * d * t / gamma_M2 (Table 3.4; k_t of
        /// thin plates, EN 1993-1-3 Table 8.4); in slotted holes 0.6 of it (Table 3.4, note 3).
        /// Without alpha_b, k1 and k_t it is the upper bound 2.5 * f_u * d * t / gamma_M2.
        /// </summary>
        public static double BoltBearingResistance(double diameter, double plateFu, double plateThickness, double gammaM2, double alphaB = 1.0, double k1 = 2.5, double kt = 1.0, bool slottedHoles = false)
        {
            double resistance = k1 * alphaB * kt * plateFu * diameter * plateThickness / gammaM2;
            return slottedHoles ? 0.6 * resistance : resistance;
        }

        /// <summary>
        /// Diameter d_m of the punching check: the mean of the across-flats and across-points
        /// dimensions of the bolt head (the across-flats one where no across-points one is given).
        /// </summary>
        public static double GetHeadDiameter(IConnectorProperties properties)
        {
            if (properties.DiagonalHeadDiameter > 0)
            {
                return (properties.HeadDiameter + properties.DiagonalHeadDiameter) / 2.0;
            }

            return properties.HeadDiameter;
        }

        /// <summary>
        /// Reduction factor beta_p of bolts through packing plates (3.6.1(12)):
        /// 9d / (8d + 3t_p), at most 1, t_p the thickness of the grid's plates listed as fillers.
        /// </summary>
        public static double GetFactorBetaP(IConnectorProperties properties, IOpenConnectorGrid connectorGrid, IList<int> fillerPlates)
        {
            if (fillerPlates == null || connectorGrid?.ConnectedParts == null)
            {
                return 1.0;
            }

            double tp = connectorGrid.ConnectedParts
                .Where(p => p.Plate != null && fillerPlates.Contains(p.Plate.UniqueId))
                .Sum(p => p.Plate.Thickness);
            double d = properties.Diameter;
            return Math.Min(1.0, 9.0 * d / (8.0 * d + 3.0 * tp));
        }

        /// <summary>
        /// Factor k_s of the slip resistance (Table 3.6): 1.0 in normal holes, 0.85 in oversized or
        /// short slotted holes.
        /// </summary>
        public static double GetFactorKs(bool areHolesSlotted)
        {
            return areHolesSlotted ? 0.85 : 1.0;
        }

        /// <summary>
        /// Preloading force F_p,C = factor * f_ub * A_s (3.9.1(2), factor 0.7).
        /// </summary>
        public static double PreloadedBoltPretensionForce(double pretensionForceFactor, double fub, double tensileArea)
        {
            return pretensionForceFactor * fub * tensileArea;
        }

        /// <summary>
        /// Slip resistance F_s,Rd = k_s * n * mu * (F_p,C - 0.8 F_t,Ed) / gamma_M3 (3.9.1, 3.9.2);
        /// a compression force does not raise it, and it is not below zero.
        /// </summary>
        public static double PreloadedBoltShearResistance(bool areHolesSlotted, int numberOfFrictionSurfaces, double slipFactor, double preloadingForce, double tensionForce, double gammaM3)
        {
            double ks = GetFactorKs(areHolesSlotted);
            double force = preloadingForce - 0.8 * Math.Max(0.0, tensionForce);
            return Math.Max(0.0, ks * numberOfFrictionSurfaces * slipFactor * force / gammaM3);
        }

        /// <summary>
        /// Factor alpha_b of the shear resistance of anchor bolts (6.2.2(7)):
        /// 0.44 - 0.0003 f_yb, with f_yb in N/mm2.
        /// </summary>
        public static double GetAnchorCastInReductionFactorAlphaB_EN(double fyb)
        {
            return 0.44 - 0.0003 * fyb / 1e6;
        }

        /// <summary>
        /// Shear resistance of an anchor bolt F_2,vb,Rd = alpha_b * f_ub * A_s / gamma_M2 (6.2.2(7)).
        /// </summary>
        public static double AnchorCastInShearResistance_EN(double alphaB, double fub, double tensileArea, double gammaM2)
        {
            return alphaB * fub * tensileArea / gammaM2;
        }

        /// <summary>
        /// Design tensile strength of a high-strength bolt in a friction joint (SP 16.13330, 6.5):
        /// R_bh = 0.7 * R_bun, times the given factor.
        /// </summary>
        public static double GetPreloadedForce(double fub, double factor)
        {
            return 0.7 * fub * factor;
        }
    }
}
