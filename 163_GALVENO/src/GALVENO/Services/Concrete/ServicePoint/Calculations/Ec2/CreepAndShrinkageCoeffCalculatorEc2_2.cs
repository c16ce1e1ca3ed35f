/*
 * Computes creep coefficients and shrinkage strains for the items from GetBasicData under the
 * Ec2_2 rules. An item with fck of at least 55 MPa and cement class N takes its own path: creep is
 * basic plus drying creep, and shrinkage comes from this class's drying and autogenous formulas.
 * All other items use the base-class Phi_t_t0 and the static helpers of the first-edition class.
 * Section-level methods weight item values by concrete area Ac, and item-level methods return one
 * indexed item's value.
 */
using System;
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Annex is read only to send the Lithuanian annex through the first-edition drying formula.
    /// </summary>
    class CreepAndShrinkageCoeffCalculatorEc2_2 : CreepAndShrinkageCoeffCalculatorEc2
    {
        internal CreepAndShrinkageCoeffCalculatorEc2_2(Setup.NationalAnnexCode annex) : base(annex)
        { }

        /// <summary>
        /// Same as in the first-edition class: the end coefficient is scaled by Betac_t_t0 at time t
        /// over Betac_t_t0 at time infinity.
        /// </summary>
        public override double CalculateCreepCoefficient(double endCreepCoefficient, double t, double t0, double tinf, double rh, bool useGammalt, bool highStrength,
            IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            double res = 0.0;
            double fcm = Conversions.SystemToMPa(basicData[0].Material.Fcm);
            double h0 = basicData[0].H0;
            double beta_c_t_t0 = Betac_t_t0(fcm, rh, h0, tinf, t0);
            double phi0 = endCreepCoefficient / beta_c_t_t0;
            res = Betac_t_t0(fcm, rh, h0, t, t0);
            return phi0 * res;
        }

        /// <summary>
        /// Returns the area-weighted mean creep coefficient. Here sum2 holds the weighted sum and
        /// sum1 the total area.
        /// </summary>
        public override double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            double sum2 = 0.0;
            double sum1 = 0.0;
            double res;
            double tmp;
            foreach (BasicData bd in basicData)
            {
                res = 0.0;
                // The strength test compares in system units with a 1e-10 tolerance. Only high
                // strength combined with class N selects the split basic and drying creep.
                if (Extension.IsGreaterOrEqual(bd.Material.Fck, Conversions.MPascalToSystem(55), 1e-10) && bd.Material.CementClass == ConcCementClass.Class_N)
                    res = Phib_t_t0(bd, t0, t, useGammalt, highStrength) + Phid_t_t0(bd, t0, t, ts, rh, useGammalt);
                else
                    res = Phi_t_t0(bd, rh, t0, t, useGammalt, out _);
                tmp = bd.Ac;
                sum2 += (res * bd.Ac);
                sum1 += tmp;
            }
            // Geometry in the result comes from the first item only, with H0 divided by 1000.
            if (resCreepAndShrinkage != null)
            {
                resCreepAndShrinkage.Ac = basicData[0].Ac;
                resCreepAndShrinkage.U = basicData[0].U;
                resCreepAndShrinkage.H0 = basicData[0].H0 / 1000;
            }
            return sum2 / sum1;
        }

        /// <summary>
        /// Picks the formula by the same strength and cement class rule, then scales the
        /// coefficient by the item's modulus at t0 over Ecm.
        /// </summary>
        public override double CalculateCreepCoefficient(int itemIndex, double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            BasicData bd = basicData[itemIndex];
            double res = 0.0;
            if (Extension.IsGreaterOrEqual(bd.Material.Fck, Conversions.MPascalToSystem(55), 1e-10) && bd.Material.CementClass == ConcCementClass.Class_N)
                res = Phib_t_t0(bd, t0, t, useGammalt, highStrength) + Phid_t_t0(bd, t0, t, ts, rh, useGammalt);
            else
                res = Phi_t_t0(bd, rh, t0, t, useGammalt, out double gammalt);
            double fcm_t0 = bd.Material.Ecm_t(t0, highStrength);
            double fcm = bd.Material.Ecm;
            res = (res * fcm_t0) / fcm;
            return res;
        }

        /// <summary>
        /// Returns the area-weighted total shrinkage. Only the fallback path records intermediates
        /// in the result object. Items on the high-strength path add nothing to it, although the
        /// weighted total, T, Ts and Rh are still written.
        /// </summary>
        public override double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            double sum2 = 0.0;
            double sum1 = 0.0;
            double res;
            double tmp;
            foreach (BasicData bd in basicData)
            {
                res = 0.0;
                if (Extension.IsGreaterOrEqual(bd.Material.Fck, Conversions.MPascalToSystem(55), 1e-10) && bd.Material.CementClass == ConcCementClass.Class_N)
                    res = Eps_cs_t(bd, t, ts, rh, useGammalt, highStrength);
                else
                    res = CreepAndShrinkageCoeffCalculatorEc2_1_1.Eps_cs_t(bd, t, ts, rh, useGammalt, resCreepAndShrinkage as ResShrinkageEC2);
                tmp = bd.Ac;
                sum2 += (res * bd.Ac);
                sum1 += tmp;
            }
            if (resCreepAndShrinkage is ResShrinkageEC2 resShrinkageEC2)
            {
                resShrinkageEC2.T = t;
                resShrinkageEC2.Ts = ts;
                resShrinkageEC2.Rh = rh;
                resShrinkageEC2.ShrinkageCoefficient = sum2 / sum1;
            }
            return sum2 / sum1;
        }

        public override double CalculateShrinkageCoefficient(int itemIndex, double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            if (t <= 0)     // limit rule to prevent error in eurocode formula
                return 0.0;

            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            BasicData bd = basicData[itemIndex];
            if (Extension.IsGreaterOrEqual(bd.Material.Fck, Conversions.MPascalToSystem(55), 1e-10) && bd.Material.CementClass == ConcCementClass.Class_N)
                return Eps_cs_t(bd, t, ts, rh, useGammalt, highStrength);
            else
                return CreepAndShrinkageCoeffCalculatorEc2_1_1.Eps_cs_t(bd, t, ts, rh, useGammalt, resCreepAndShrinkage as ResShrinkageEC2);
        }

        /// <summary>
        /// Basic creep is beta_bc * sqrt(dt) / (sqrt(dt) + muc), with dt = t - t0 in days. fcm_t0 /
        /// fck is a unitless ratio. Without silica fume and with a ratio of 1, muc = 0.4 * e^3.1 ≈
        /// 8.88, so at dt = 100 days the result is 1.4 * 10 / 18.88 ≈ 0.74.
        /// </summary>
        double Phib_t_t0(BasicData basicData, double t0, double t, bool useGammalt, bool highStrength)
        {
            double res = 0.0;
            double beta_bc = 0.0;
            double fcm_t0 = basicData.Material.Fcm_t(t0, highStrength);
            double fck = basicData.Material.Fck;
            double muc = 0.0;

            if (basicData.Material.SilicaFume)
            {
                beta_bc = 3.6 / Math.Pow(Conversions.SystemToMPa(fcm_t0), 0.37);
                muc = 0.37 * Math.Exp(2.8 * fcm_t0 / fck);
            }
            else
            {
                beta_bc = 1.4;
                muc = 0.4 * Math.Exp(3.1 * fcm_t0 / fck);
            }

            res = beta_bc * Math.Sqrt(Conversions.SystemToDays(t - t0)) / (Math.Sqrt(Conversions.SystemToDays(t - t0)) + muc);
            if (useGammalt)
                res *= Gamma_lt(t);
            return res;
        }

        /// <summary>
        /// Drying creep is the drying shrinkage gained between t0 and t, multiplied by 1000 with
        /// silica fume or by 3200 without.
        /// </summary>
        double Phid_t_t0(BasicData basicData, double t0, double t, double ts, double rh, bool useGammalt)
        {
            double muc = 0.0;

            if (basicData.Material.SilicaFume)
                muc = 1000;
            else
                muc = 3200;

            return muc * (Eps_cd_t(basicData, t, ts, rh, useGammalt) - Eps_cd_t(basicData, t0, ts, rh, useGammalt));
        }

        double Eps_cd_t(BasicData basicData, double t, double ts, double rh, bool useGammalt)
        {
            double res = 0.0;
            // The Lithuanian annex uses the first-edition drying shrinkage with h0 = 2 * Ac / U.
            // Otherwise the stored H0 is used.
            if (Annex == NationalAnnexCode.Lithuania)
                return CreepAndShrinkageCoeffCalculatorEc2_1_1.Eps_cd_t(CreepAndShrinkageCoeffCalculatorEc2_1_1.Eps_cd0(basicData, rh), t, ts, 2 * basicData.Ac / basicData.U, useGammalt);

            // The value named fcm is the characteristic strength fck, converted to MPa.
            double fcm = Conversions.SystemToMPa(basicData.Material.Fck);
            double h0 = basicData.H0;
            double kcc = 0.0;
            double muc = 0.0;
            // kcc is 18 up to 55 MPa and 30 - 0.21 * fck above that, so fck = 60 gives 17.4.
            if (Extension.IsLesserOrEqual(fcm, 55, 0.001))
                kcc = 18;
            else
                kcc = 30 - 0.21 * fcm;

            if (basicData.Material.SilicaFume)
                muc = 0.007;
            else
                muc = 0.021;

            // rh is a fraction scaled to percent, time since curing is in days, and h0 is squared
            // as stored.
            res = kcc * (72 * Math.Exp(-0.046 * fcm) + 75 - rh * 100) * Conversions.SystemToDays(t - ts) * 0.000001 / (Conversions.SystemToDays(t - ts) + muc * Math.Pow(h0, 2));
            if (useGammalt)
                res *= Gamma_lt(t);

            return res;
        }

        /// <summary>
        /// The value named fcm holds fck. Before 28 days the strain grows with the ratio fcm_t /
        /// fck and is 0 while that ratio is below 0.1. From 28 days on it follows the exponential
        /// in t. For fck = 60 MPa at 56 days: 40 * (2.8 - 1.1 * exp(-56/96)) * 1e-6 ≈ 8.74e-5.
        /// </summary>
        double Eps_ca_t(BasicData basicData, double t, double rh, bool highStrength)
        {
            double res = 0.0;
            double fcm_t = basicData.Material.Fcm_t(t, highStrength);
            double fcm = basicData.Material.Fck;
            if (Extension.IsLesser(t, Conversions.DaysToSystem(28), 0.001))
            {
                double betacc_teff = fcm_t / fcm;
                if (Extension.IsLesser(betacc_teff, 0.1, 0.000001))
                    res = 0;
                else
                    res = (Conversions.SystemToMPa(fcm) - 20) * (2.2 * betacc_teff - 0.2) * 0.000001;
            }
            else
                res = (Conversions.SystemToMPa(fcm) - 20) * (2.8 - 1.1 * Math.Exp(Conversions.SystemToDays(-t) / 96)) * 0.000001;
            return res;
        }

        double Eps_cs_t(BasicData basicData, double t, double ts, double rh, bool useGammalt, bool highStrength)
        {
            double res = Eps_cd_t(basicData, t, ts, rh, useGammalt) + Eps_ca_t(basicData, t, rh, highStrength);
            return res;
        }

        /// <summary>
        /// No curves are built for this calculator; each graph method returns null.
        /// </summary>
        public override Graph Epsca()
        {
            return null;
        }

        public override Graph Epscd(double ts, double rh, bool useGammalt)
        {
            return null;
        }

        public override Graph Epscs(double ts, double rh, bool useGammalt)
        {
            return null;
        }
    }
}
