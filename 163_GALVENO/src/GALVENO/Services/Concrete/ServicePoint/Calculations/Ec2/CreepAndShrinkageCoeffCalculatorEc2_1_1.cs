/*
 * Computes creep coefficients and shrinkage strains for the concrete items returned by
 * GetBasicData, and builds shrinkage-against-time curves for display. Section-level methods
 * compute one value per item and weight it by the item's concrete area Ac. Item-level methods
 * return the value of one indexed item. Creep relies on the base-class Phi_t_t0 and Betac_t_t0.
 * Shrinkage is drying plus autogenous strain, built from static helpers that the Ec2_2 calculator
 * also calls. An optional result object receives the inputs and intermediate values as they are
 * computed.
 */
using System;
using System.Collections.Generic;
using GALVENO.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Windows;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// The national annex is only passed on to the base class here; none of these formulas branch
    /// on it.
    /// </summary>
    class CreepAndShrinkageCoeffCalculatorEc2_1_1 : CreepAndShrinkageCoeffCalculatorEc2
    {
        internal CreepAndShrinkageCoeffCalculatorEc2_1_1(Setup.NationalAnnexCode annex) : base(annex)
        { }

        /// <summary>
        /// Only the first item's mean strength, converted to MPa, and its stored H0 are used. For
        /// example, an end coefficient of 2.0 with Betac 0.95 at tinf and 0.5 at t gives 2.0 / 0.95
        /// * 0.5 ≈ 1.05. With no items the result is 0.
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
            // The end coefficient is divided by Betac_t_t0 at time infinity and multiplied by
            // Betac_t_t0 at time t.
            double phi0 = endCreepCoefficient / beta_c_t_t0;
            res = Betac_t_t0(fcm, rh, h0, t, t0);
            return phi0 * res;
        }

        /// <summary>
        /// Returns the area-weighted mean sum(phi_i * Ac_i) / sum(Ac_i). Items with Ac 0.2 and 0.1
        /// and coefficients 2.0 and 2.6 give (0.4 + 0.26) / 0.3 = 2.2. The ts and highStrength
        /// arguments take no part in the result.
        /// </summary>
        public override double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            double sum = 0.0;
            double sum2 = 0.0;
            double res;
            double tmp;
            foreach (BasicData bd in basicData)
            {
                double gammalt;
                res = Phi_t_t0(bd, rh, t0, t, useGammalt, out gammalt);
                tmp = bd.Ac;
                sum += (res * bd.Ac);
                sum2 += tmp;
            }
            // Geometry reported in the result comes from the first item only, with H0 divided by
            // 1000.
            if (resCreepAndShrinkage != null)
            {
                resCreepAndShrinkage.Ac = basicData[0].Ac;
                resCreepAndShrinkage.U = basicData[0].U;
                resCreepAndShrinkage.H0 = basicData[0].H0 / 1000;
            }
            return sum / sum2;
        }

        /// <summary>
        /// Returns 0 when there are no items or when less than one system time unit separates t
        /// from t0. itemIndex must be a valid index into the basic data.
        /// </summary>
        public override double CalculateCreepCoefficient(int itemIndex, double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1 || (t - t0) < 1)
                return 0.0;

            BasicData bd = basicData[itemIndex];
            double gammalt;
            double res = Phi_t_t0(bd, rh, t0, t, useGammalt, out gammalt);
            // Despite the names, both factors are moduli: Ecm_t at loading age t0 and Ecm. The
            // coefficient is therefore scaled by their ratio.
            double fcm_t0 = bd.Material.Ecm_t(t0, highStrength);
            double fcm = bd.Material.Ecm;
            res = (res * fcm_t0) / fcm;
            return res;
        }

        /// <summary>
        /// Uses the same area weighting as the creep average. Each Eps_cs_t call writes its
        /// intermediates into the result object. After the loop, that object holds the last item's
        /// intermediates alongside the weighted total.
        /// </summary>
        public override double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            double sum = 0.0;
            double sum2 = 0.0;
            double res;
            double tmp;
            ResShrinkageEC2 resShrinkageEC2 = resCreepAndShrinkage as ResShrinkageEC2;
            foreach (BasicData bd in basicData)
            {
                res = Eps_cs_t(bd, t, ts, rh, useGammalt, resShrinkageEC2);
                tmp = bd.Ac;
                sum += (res * bd.Ac);
                sum2 += tmp;
            }
            if (resShrinkageEC2 != null)
            {
                resShrinkageEC2.T = t;
                resShrinkageEC2.Ts = ts;
                resShrinkageEC2.Rh = rh;
                resShrinkageEC2.ShrinkageCoefficient = sum / sum2;
            }
            return sum / sum2;
        }

        public override double CalculateShrinkageCoefficient(int itemIndex, double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
        {
            if (t <= 0)     // limit rule to prevent error in eurocode formula
                return 0.0;

            BasicData[] basicData = GetBasicData();
            if (basicData.Length < 1)
                return 0.0;

            // Returns a single item's total shrinkage, with no intermediate values recorded.
            return Eps_cs_t(basicData[itemIndex], t, ts, rh, useGammalt, null);
        }

        /// <summary>
        /// The notional size passed to the drying part is 2 * Ac / U rather than the stored H0, and
        /// fck is converted to MPa for the autogenous part.
        /// </summary>
        internal static double Eps_cs_t(BasicData basicData, double t, double ts, double rh, bool useGammalt, ResShrinkageEC2 resShrinkageEC2)
        {
            return Eps_cd_t(Eps_cd0(basicData, rh), t, ts, 2 * basicData.Ac / basicData.U, useGammalt, resShrinkageEC2) + Eps_ca_t(Conversions.SystemToMPa(basicData.Material.Fck), t, resShrinkageEC2);
        }

        private static double Eps_ca_t(double fck, double t, ResShrinkageEC2 resShrinkageEC2 = null)
        {
            double ret = 0.0;
            // Time is converted to days before the square root. For fck = 30 MPa at 28 days,
            // beta_as = 1 - exp(-0.2 * 5.29) ≈ 0.653 and eps_ca_inf = 2.5 * 20e-6 = 5e-5, giving
            // about 3.27e-5.
            double beta_as = 1 - Math.Exp(-0.2 * (Math.Pow((Conversions.SystemToDays(t)), 0.5)));
            double eps_ca_inf = 2.5 * (fck - 10) * 0.000001;
            ret = beta_as * eps_ca_inf;
            if (resShrinkageEC2 != null)
            {
                resShrinkageEC2.Betaas = beta_as;
                resShrinkageEC2.Epscainf = eps_ca_inf;
                resShrinkageEC2.Epsca = ret;
            }
            return ret;
        }

        internal static double Eps_cd_t(double eps_cd0, double t, double ts, double h0, bool useGammalt, ResShrinkageEC2 resShrinkageEC2 = null)
        {
            double ret = 0.0;
            // Time since the end of curing is in days, and h0 is multiplied by 1000 before being
            // raised to 1.5. With h0 = 0.15 the size term is 0.04 * 150^1.5 ≈ 73.5, so at t - ts =
            // 100 days beta_ds ≈ 100 / 173.5 ≈ 0.58.
            double beta_ds_ts = (Conversions.SystemToDays(t - ts)) / ((Conversions.SystemToDays(t - ts)) + 0.04 * Math.Sqrt(Math.Pow(h0 * 1000, 3)));
            double kh = Kh(h0);
            ret = beta_ds_ts * kh * eps_cd0;
            // The optional Gamma_lt factor from the base class scales the drying part only, after
            // kh has been applied.
            if (useGammalt)
                ret *= Gamma_lt(t);
            if (resShrinkageEC2 != null)
            {
                resShrinkageEC2.Betadstts = beta_ds_ts;
                resShrinkageEC2.Kh = kh;
                resShrinkageEC2.Epscd0 = eps_cd0;
                resShrinkageEC2.Epscd = ret;
                resShrinkageEC2.H0 = h0;
            }
            return ret;
        }

        /// <summary>
        /// rh is treated as a fraction, since it is cubed against 1. For the default class with fcm
        /// = 38 MPa and rh = 0.5: 0.85 * 880 * exp(-0.418) ≈ 492.5, times 1.55 * 0.875 ≈ 1.356 and
        /// 1e-6, gives about 6.68e-4.
        /// </summary>
        internal static double Eps_cd0(BasicData basicData, double rh)
        {
            // basicDrying is the divisor of fcm inside the exponential.
            double basicDrying = 10;

            double fcm = Conversions.SystemToMPa(basicData.Material.Fcm);
            double alpha_ds1 = 6;
            double alpha_ds2 = 0.11;
            // Class N gives 4 and 0.12, class S 3 and 0.13; class R keeps the defaults 6 and 0.11.
            if (basicData.Material.CementClass == ConcCementClass.Class_N)
            {
                alpha_ds1 = 4;
                alpha_ds2 = 0.12;
            }
            else if (basicData.Material.CementClass == ConcCementClass.Class_S)
            {
                alpha_ds1 = 3;
                alpha_ds2 = 0.13;
            }

            double humidityConstant = 1.55 * (1 - Math.Pow(rh, 3));
            return 0.85 * ((220 + 110 * alpha_ds1) * Math.Exp(-alpha_ds2 * fcm / basicDrying)) * 0.000001 * humidityConstant;
        }

        /// <summary>
        /// Fixed sample times for the shrinkage curves. X is the horizontal grid position and Y is
        /// the age, from 1 to 7300 days, converted to system time units. The graph methods pass Y
        /// as t and plot the result against X.
        /// </summary>
        private static List<Point> grid_time_x_axis()
        {
            return new List<Point>()
                {new Point ( 0,        Conversions.DaysToSystem(1)),
                new Point (24,       Conversions.DaysToSystem(3)),
                new Point (43,       Conversions.DaysToSystem(7)),
                new Point (74,      Conversions.DaysToSystem(28)),
                new Point (101,     Conversions.DaysToSystem(90)),
                new Point (132,    Conversions.DaysToSystem(365)),
                new Point (168,   Conversions.DaysToSystem(1825)),
                new Point (200,   Conversions.DaysToSystem(7300))}; // 20 years
        }

        /// <summary>
        /// Piecewise linear in h0 with a 0.0001 tolerance: 1.0 up to 0.1, falling to 0.85 at 0.2,
        /// 0.75 at 0.3 and 0.7 at 0.5, then constant at 0.7. For example, h0 = 0.25 gives 0.75 +
        /// 0.05 = 0.80.
        /// </summary>
        private static double Kh(double h0)
        {
            double kh = 0.7;
            if (Extension.IsLesserOrEqual(h0, 0.1, 0.0001))
                kh = 1.0;
            else if (Extension.IsLesserOrEqual(h0, 0.2, 0.0001))
                kh = 0.85 + (0.2 - h0) * 1.5;
            else if (Extension.IsLesserOrEqual(h0, 0.3, 0.0001))
                kh = 0.75 + (0.3 - h0) * 1.0;
            else if (Extension.IsLesser(h0, 0.5, 0.0001))
                kh = 0.7 + (0.5 - h0) * 0.25;
            return kh;
        }

        /// <summary>
        /// Builds the autogenous shrinkage curve over the fixed time grid.
        /// </summary>
        public override Graph Epsca()
        {
            List<Point> points = grid_time_x_axis();
            List<Point> epsPoints = new List<Point>();
            List<Point> epsPointsGrid = new List<Point>();

            double inf = Eps_ca_t(Conversions.SystemToMPa(GetBasicData()[0].Material.Fck), Conversions.DaysToSystem(7300), null); // long time

            foreach (Point p in points)
            {
                // Each point is computed for fck = 25 MPa and multiplied by 10000 before plotting.
                double eps = Eps_ca_t(25, p.Y, null) * 10000;
                // Value points pair each strain with itself, while grid points pair it with the
                // grid position.
                epsPoints.Add(new Point(eps, eps));
                epsPointsGrid.Add(new Point(p.X, eps));
            }

            Graph curvature = new Graph(points, AxisMeassureGraph.GRAPH_SYSTEM_DOWN, epsPoints, AxisMeassureGraph.ONLY_VALUE);
            curvature.AddCurvature(epsPointsGrid, null);
            return curvature;
        }

        /// <summary>
        /// Builds a drying shrinkage curve for the first item only. eps_cd0 is computed once, h0 =
        /// 2 * Ac / U, and the values are plotted unscaled.
        /// </summary>
        public override Graph Epscd(double ts, double rh, bool useGammalt)
        {
            List<Point> points = grid_time_x_axis();
            List<Point> epsPoints = new List<Point>();
            List<Point> epsPointsGrid = new List<Point>();

            BasicData[] bd = GetBasicData();
            double eps_cd0 = Eps_cd0(bd[0], rh);

            foreach (Point p in points)
            {
                double eps = Eps_cd_t(eps_cd0, p.Y, ts, 2 * bd[0].Ac / bd[0].U, useGammalt, null);
                epsPoints.Add(new Point(eps, eps));
                epsPointsGrid.Add(new Point(p.X, eps));
            }

            Graph curvature = new Graph(points, AxisMeassureGraph.GRAPH_SYSTEM_DOWN, epsPoints, AxisMeassureGraph.ONLY_VALUE);
            curvature.AddCurvature(epsPointsGrid, null);
            return curvature;
        }

        /// <summary>
        /// Built exactly as Epscd, from the drying part Eps_cd_t of the first item.
        /// </summary>
        public override Graph Epscs(double ts, double rh, bool useGammalt)
        {
            List<Point> points = grid_time_x_axis();
            List<Point> epsPoints = new List<Point>();
            List<Point> epsPointsGrid = new List<Point>();

            BasicData[] bd = GetBasicData();
            double eps_cd0 = Eps_cd0(bd[0], rh);

            foreach (Point p in points)
            {
                double eps = Eps_cd_t(eps_cd0, p.Y, ts, 2 * bd[0].Ac / bd[0].U, useGammalt, null);
                epsPoints.Add(new Point(eps, eps));
                epsPointsGrid.Add(new Point(p.X, eps));
            }

            Graph curvature = new Graph(points, AxisMeassureGraph.GRAPH_SYSTEM_DOWN, epsPoints, AxisMeassureGraph.ONLY_VALUE);
            curvature.AddCurvature(epsPointsGrid, null);
            return curvature;
        }
    }
}
