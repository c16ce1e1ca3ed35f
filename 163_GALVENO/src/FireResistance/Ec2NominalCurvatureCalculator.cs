/*
 * Computes the second-order eccentricity of a reinforced concrete column by the nominal curvature
 * method, for Eurocode 2 checks. The ApplyColumnData override fills areas and material values on a
 * ResNominalCurvatureEc2 result. One of the four direction overrides then adds the concrete second
 * moment, the bar second moment about the concrete centroid, and the coefficient c for the chosen
 * bending axis. ApplyAxialLoadEffect reads these values to derive the relative axial force, the
 * factors kr and kfi, the curvature and finally Ecc2. When a guard fails, Ecc2 is set to 0.0, and
 * some of those guards also record a non-conformity.
 */
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using CI.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Checks.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;
using CI.Stress;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FireResistance
{
    /// <summary>
    /// Nominal curvature calculation according to Eurocode 2.
    /// </summary>
    /// <seealso cref="SecondOrderColumnCalculatorEc2" />
    [System.Runtime.InteropServices.Guid("5d28d67d-2a47-3905-84d4-00e64a35afb9")]
    internal class Ec2NominalCurvatureCalculator : SecondOrderColumnCalculatorEc2
    {
        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the <see cref="Ec2NominalCurvatureCalculator" /> class.
        /// </summary>
        /// <param name="setup">The design and calculation settings for Eurocode 2.</param>
        /// <param name="project">The project data.</param>
        /// <param name="projectData">The parent project data.</param>
        /// <param name="focufactory">factory of sectionmodelsr</param>
        internal Ec2NominalCurvatureCalculator(IConcSetupECEN setup, IProjectDataConcreteEc2 project, IProjectData projectData,
           IReinforcedSectModelFactory focufactory)
            : base(setup, project, projectData, focufactory)
        {
        }
        #endregion

        #region public override
        ///<inheritdoc/>
        public override IResultCheckBase CreateCheck(ICalculationInputParam input, CombinationType comb)
        {
            // Runs the base second-order procedure with ResNominalCurvatureEc2 as the result type,
            // which is the concrete type the overrides below cast to.
            return CalculateSecondOrderEffects<ResNominalCurvatureEc2>(input, comb);
        }
        #endregion

        #region Protected override
        protected internal override void ApplyAxialLoadEffect<ResType>(IColumnDataEc2 columnDataEc2,
            bool codeEc2_2, ResType res, double? N_2ndCalc)
        {
            // The result must be a ResNominalCurvatureEc2, otherwise the property reads just below
            // throw a NullReferenceException.
            var nomineCurResult = res as ResNominalCurvatureEc2;
            var calculationData = new SectionInputs
            {
                PhiInf = nomineCurResult.PhiInf,
                Ac = nomineCurResult.Ac,
                As = nomineCurResult.As,
                Ic = nomineCurResult.Ic,
                Is = nomineCurResult.Is,
                Rg = nomineCurResult.Rg,
                Fcd = nomineCurResult.Fcd,
                Fyd = nomineCurResult.Fyd,
                CalculateGeomImperfections = columnDataEc2.GeometricImperfectionsULS,
                CodeEc2_2 = codeEc2_2
            };
            // The section values are read into calculationData before Clean is called on the
            // result.
            nomineCurResult.Clean();

            // Starts as true, and the &= steps leave it true only if both slenderness helpers
            // return true.
            bool clear = true;

            clear &= IsSlendernessBelowLimit(
                columnDataEc2.Calculation2ndOrderEffect,
                calculationData,
                nomineCurResult);

            // If data for 2nd order effects cannot be calculated
            clear &= ShouldCheckSlenderness(
                                        calculationData,
                                        nomineCurResult);

            // Skips the curvature calculation when second-order effects are switched off or both
            // helpers returned true, leaving no eccentricity.
            if (!columnDataEc2.Calculation2ndOrderEffect | clear)
            {
                // Nalezena chyba nebude-li se provadet vypocet hodnota nasmerovana na 0.0
                // Neni třeba kontrolovat NonConformity
                nomineCurResult.Ecc2 = 0.0;
                return;
            }

            // A positive design force takes the tension branch, which records
            // NormalForceIsTensioned and applies no second-order eccentricity.
            if (nomineCurResult.Ned > 0.0)
            {
                // Jedna se o tazenou oblast
                INonConformity ncIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(NormalForceIsTensioned).GUID).GetNonConformity();
                nomineCurResult.NonConformityInSection.AddNonConformity(ncIssue);
                nomineCurResult.Ecc2 = 0.0;
                return;
            }

            // A zero steel area would divide by zero in CoeffD later, so it is rejected first,
            // using a 1E-9 tolerance.
            if (nomineCurResult.As.IsZero(1E-9))
            {
                // A_s  = 0.0
                INonConformity ncIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(ReinforcementAreaIsZero).GUID).GetNonConformity();
                nomineCurResult.NonConformityInSection.AddNonConformity(ncIssue);
                nomineCurResult.Ecc2 = 0.0;
                return;
            }

            // N
            nomineCurResult.N = Math.Abs(nomineCurResult.Ned / (nomineCurResult.Ac * nomineCurResult.Fcd));

            // N_u
            nomineCurResult.Nu = 1.0 + nomineCurResult.Omega;

            // If n exceeds nu, kr would be negative, so the section is reported as
            // CurvatureNIsBiggerThanNu instead.
            if (nomineCurResult.N > nomineCurResult.Nu)
            {
                // Pokud N > N_u, byla nalezena chyba
                INonConformity ncIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(CurvatureNIsBiggerThanNu).GUID).GetNonConformity();
                nomineCurResult.NonConformityInSection.AddNonConformity(ncIssue);
                nomineCurResult.Ecc2 = 0.0;
                return;
            }

            // N_bal
            nomineCurResult.Nbal = 0.4;

            // k_r
            nomineCurResult.Kr = (nomineCurResult.Nu - nomineCurResult.N) / (nomineCurResult.Nu - nomineCurResult.Nbal);
            // kr is capped at 1.0. For example, with Omega 0.5 (nu 1.5) and n 0.8, kr = 0.7 / 1.1
            // ≈ 0.64, but with n 0.2 it would be 1.3 / 1.1 ≈ 1.18 and is clamped to 1.0.
            if (nomineCurResult.Kr.IsGreater(1.0))
            {
                // Nastavuje se kr na hodnotu 1.0
                nomineCurResult.Kr = 1.0;
            }

            // Beta
            nomineCurResult.Beta = 0.35 + nomineCurResult.Fck.SystemToMPa() / 200.0 - (nomineCurResult.Lambda / 150.0);

            // k_fi
            nomineCurResult.Kfi = 1.0 + nomineCurResult.Beta * nomineCurResult.PhiEf;
            // Beta can be negative for high slenderness, for instance fck 20 MPa and lambda 120
            // give 0.35 + 0.1 − 0.8 = −0.35, so kfi is kept at least 1.0. With fck 30 MPa, lambda
            // 60 and PhiEf 2, Beta = 0.1 and kfi = 1.2.
            if (nomineCurResult.Kfi.IsLesser(1.0))
            {
                // Nastavuje se kfi na hodnotu 1.0
                nomineCurResult.Kfi = 1.0;
            }

            // epsyd = fyd / Es is the yield strain.
            nomineCurResult.Epsyd = nomineCurResult.Fyd / nomineCurResult.Es;
            // d is taken as half the section height plus the radius of gyration of the
            // reinforcement, sqrt(Is/As), with Is set by the direction methods.
            nomineCurResult.CoeffD = nomineCurResult.CssHeigth / 2.0 + Math.Sqrt(nomineCurResult.Is / nomineCurResult.As);
            // Base curvature 1/r0 = epsyd / (0.45·d).
            nomineCurResult.Curvature0 = nomineCurResult.Epsyd / (0.45 * nomineCurResult.CoeffD);
            // Final curvature is 1/r0 scaled by both clamped factors.
            nomineCurResult.Curvature = nomineCurResult.Kr * nomineCurResult.Kfi * nomineCurResult.Curvature0;
            // Second order effects
            nomineCurResult.Ecc2 = nomineCurResult.Curvature * Math.Pow(nomineCurResult.L0, 2) / nomineCurResult.CoeffC * Tools.Sign(nomineCurResult.Ecc11);

            // Nastaveni eccx podle EN1992-1
            if (MySetup.AnnexCode == NationalAnnexCode.Ec2_ECEN_NA)
            {
                // Only under the Ec2_ECEN_NA annex is the eccentricity scaled for lambda between
                // 25 and 35. The factor k = lambda/10 − 2.5 runs from 0 at lambda 25 to 1 at
                // lambda 35, so lambda 30 halves Ecc2. Outside this range Ecc2 is left as
                // computed.
                if (nomineCurResult.Lambda.IsGreaterOrEqual(25.0))
                {
                    if (nomineCurResult.Lambda.IsLesserOrEqual(35.0))
                    {
                        double k = nomineCurResult.Lambda / 10 - 2.5;
                        nomineCurResult.Ecc2 *= k;
                    }
                }
            }

            // Test of inequality from EN1992-1 divided by its left multipliers
            if (CheckEffectBiggerThanFirstOrder(nomineCurResult))
            {
                // When CheckEffectBiggerThanFirstOrder returns true, the second-order eccentricity
                // is dropped.
                nomineCurResult.Ecc2 = 0.0;
            }
        }

        ///<inheritdoc/>
        protected internal override void ApplyColumnData<IResNominalCurvature>(IColumnDataEc2 colData,
            InternalForce internalForce1, InternalForce internalForce2,
            double concreteArea, double reinforcementArea,
            IEnumerable<ICssPolygonCompModel> modelCompo, IEnumerable<IReinforcementComponent> modelReinfOneDir,
            double concreteValue, IResNominalCurvature ni,
             bool needUlsReinforcment, CombinationType comb)
        {
            // The base populates the shared result fields first; the values set here add the
            // section and material data that ApplyAxialLoadEffect later reads.
            base.ApplyColumnData(colData, internalForce1, internalForce2, concreteArea, reinforcementArea,
            modelCompo, modelReinfOneDir, concreteValue, ni, needUlsReinforcment, comb);
            // Cast to needed type
            ResNominalCurvatureEc2 castResultEc2 = ni as ResNominalCurvatureEc2;
            // Ac is also the divisor that the direction methods use to find the concrete centroid,
            // so it must be set before they run.
            castResultEc2.Ac = concreteArea;
            castResultEc2.As = reinforcementArea;
            // Design yield strength and modulus come from the bars of the direction in question,
            // and fck and fcd come from the concrete components for the given combination.
            castResultEc2.Fyd = GetDesignYieldStrength(modelReinfOneDir, comb);
            GetConcreteDesignStrengths(modelCompo, concreteValue, needUlsReinforcment, comb, out double Fck, out double Fcd);
            castResultEc2.Fck = Fck;
            castResultEc2.Fcd = Fcd;
            castResultEc2.Es = GetReinforcementModulus(modelReinfOneDir);
        }

        ///<inheritdoc/>
        protected internal override void ApplyDirectionYData<IResNominalCurvature>(IColumnDataEc2 columnDataEc2,
            ILoadsInSection loads, CombinationType comb, IEnumerable<ICssPolygonCompModel> modelCompo,
             IEnumerable<IReinforcementComponent> modelReinfOneDir,
            IResNominalCurvature ni)
        {
            // Bending about Y: the centroid coordinate is the static moment divided by Ac, and the
            // bar offsets are measured along Y.
            base.ApplyDirectionYData(columnDataEc2, loads, comb, modelCompo,
            modelReinfOneDir, ni);
            // Cast to needed type
            ResNominalCurvatureEc2 castResultEc2 = ni as ResNominalCurvatureEc2;

            // Relies on Ac already being set, as ApplyColumnData does; an unset Ac would divide by
            // zero.
            castResultEc2.Ic = GetSecondMomentY(modelCompo);
            double castResAc = GetStaticMomentY(modelCompo) / castResultEc2.Ac;
            double Ys2 = 0.0;
            // Each item in modelReinfOneDir is cast to ModelBarComponent by the foreach. Is sums
            // As·y², the bars' second moment about the concrete centroid.
            foreach (ModelBarComponent barReinf1Dir in modelReinfOneDir)
            {
                double y2 = castResAc - barReinf1Dir.CenterPoint.Y;
                Ys2 += y2 * y2 * barReinf1Dir.As;
            }

            castResultEc2.Is = Ys2;
            // Coefficient c for this axis; ApplyAxialLoadEffect divides curvature·L0² by it.
            castResultEc2.CoeffC = columnDataEc2.ValuecY;
        }

        ///<inheritdoc/>
        protected internal override void ApplyDirectionZData<IResNominalCurvature>(IColumnDataEc2 columnDataEc2,
            ILoadsInSection loads, CombinationType comb, IEnumerable<ICssPolygonCompModel> modelCompo,
             IEnumerable<IReinforcementComponent> modelReinfOneDir,
            IResNominalCurvature ni)
        {
            // Mirrors the Y case, but measures bar offsets along X.
            base.ApplyDirectionZData(columnDataEc2, loads, comb, modelCompo,
            modelReinfOneDir, ni);
            // Cast to needed type
            ResNominalCurvatureEc2 castResultEc2 = ni as ResNominalCurvatureEc2;

            castResultEc2.Ic = GetSecondMomentZ(modelCompo);
            // Centroid coordinate along X, from the static moment divided by Ac.
            double type = GetStaticMomentZ(modelCompo) / castResultEc2.Ac;
            double Ys2 = 0.0;
            foreach (ModelBarComponent barReinf1Dir in modelReinfOneDir)
            {
                double y2 = type - barReinf1Dir.CenterPoint.X;
                Ys2 += y2 * y2 * barReinf1Dir.As;
            }

            castResultEc2.Is = Ys2;
            castResultEc2.CoeffC = columnDataEc2.ValuecZ;
        }

        ///<inheritdoc/>
        protected internal override void ApplyRotatedYData<IResNominalCurvature>(
            IColumnDataEc2 columnDataEc2,
            ILoadsInSection loads, CombinationType comb,
            IEnumerable<ICssPolygonCompModel> modelCompo,
             IEnumerable<IReinforcementComponent> modelReinfOneDir,
            SectModelCalcChar momentEccentricity,
            double alpha,
            IResNominalCurvature ni)
        {
            base.ApplyRotatedYData(columnDataEc2, loads, comb, modelCompo,
            modelReinfOneDir, momentEccentricity, alpha, ni);
            // Cast to needed type
            ResNominalCurvatureEc2 castResultEc2 = ni as ResNominalCurvatureEc2;
            // For a skewed axis, the ideal section characteristics are rotated by alpha, and Iy
            // and Sy of the rotated set are used.
            var idealCharacteristic = CssCharsCalculator.GetIdealCharacteristics(modelCompo, MySetup.ModulusType).GetRotated(alpha);

            castResultEc2.Ic = idealCharacteristic.Iy;
            double local_1 = idealCharacteristic.Sy / castResultEc2.Ac;
            double Ys2 = 0.0;
            foreach (ModelBarComponent barReinf1Dir in modelReinfOneDir)
            {
                // Projects each bar onto the rotated axis as X·sin(alpha) + Y·cos(alpha); with
                // alpha = 0 this reduces to Y, matching ApplyDirectionYData.
                double y2 = local_1 - (barReinf1Dir.CenterPoint.X * Math.Sin(alpha) + barReinf1Dir.CenterPoint.Y * Math.Cos(alpha));
                Ys2 += y2 * y2 * barReinf1Dir.As;
            }

            castResultEc2.Is = Ys2;
            // For rotated axes, c comes from ColumnForcesHelper.GetCoeffC rather than from ValuecY
            // or ValuecZ.
            castResultEc2.CoeffC = ColumnForcesHelper.GetCoeffC(columnDataEc2);
        }

        ///<inheritdoc/>
        protected internal override void ApplyRotatedZData<IResNominalCurvature>(
            IColumnDataEc2 columnDataEc2,
            ILoadsInSection loads, CombinationType comb,
            IEnumerable<ICssPolygonCompModel> modelCompo,
             IEnumerable<IReinforcementComponent> modelReinfOneDir,
            SectModelCalcChar momentEccentricity, double alpha,
            IResNominalCurvature ni)
        {
            base.ApplyRotatedZData(columnDataEc2, loads, comb, modelCompo,
            modelReinfOneDir, momentEccentricity, alpha, ni);
            // Cast to needed type
            ResNominalCurvatureEc2 castResultEc2 = ni as ResNominalCurvatureEc2;
            // Same rotation as ApplyRotatedYData, but Iz and Sz of the rotated characteristics are
            // taken.
            var idealCharacteristic = CssCharsCalculator.GetIdealCharacteristics(modelCompo, MySetup.ModulusType).GetRotated(alpha);

            castResultEc2.Ic = idealCharacteristic.Iz;
            double local_1 = idealCharacteristic.Sz / castResultEc2.Ac;
            double Ys2 = 0.0;
            foreach (ModelBarComponent barReinf1Dir in modelReinfOneDir)
            {
                // The projection is X·cos(alpha) − Y·sin(alpha); with alpha = 0 it reduces to X,
                // matching ApplyDirectionZData.
                double y2 = local_1 - (barReinf1Dir.CenterPoint.X * Math.Cos(alpha) - barReinf1Dir.CenterPoint.Y * Math.Sin(alpha));
                Ys2 += y2 * y2 * barReinf1Dir.As;
            }

            castResultEc2.Is = Ys2;
            // The same helper supplies c as in the rotated Y case.
            castResultEc2.CoeffC = ColumnForcesHelper.GetCoeffC(columnDataEc2);
        }
        #endregion
    }
}
