/*
 * Computes a column section's second-order eccentricity by the nominal stiffness method, filling a
 * shared ResNominalStiffnessEc2 result through overrides of the base second-order calculator.
 * CreateCheck hands the work to the base CalculateSecondOrderEffects with that result type.
 * ApplyColumnData stores areas, strengths and moduli, and one direction hook (Y, Z or rotated)
 * stores Is, Ic and C0 for the bending axis. ApplyAxialLoadEffect reads all of these to build EI,
 * the buckling force Nb and Ecc2, so it needs those values set first. ShouldProceedWithCheck gates
 * the check on the geometric reinforcement ratio.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using GALVENO;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Common;
using CI.Diagnostics;
using GALVENO.Geometry2D;
using CI.Mathematics;

using GALVENO.ProjectData;

using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.Ec2.Calculations.Strains;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Solvers.FindPointSolvers;
using GALVENO.Services.Concrete.ServicePoint.Solvers.FindPointSolvers.ExactSolving.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Strains;
using GALVENO.Services.Concrete.ServicePoint.Utilities;

using GALVENO.Services.NonConformity.Concrete.Ec2;

using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;

using GALVENO.Results;
using GALVENO.Results.Reinforcement;
using GALVENO.Results.Checks;

using CI.PrestressCalculations;
using CI.PrestressCalculations.Ec0;
using CI.PrestressCalculations.Ec2;

namespace FireResistance
{
    [Guid("6008bad5-dee8-3da9-b167-042cd7a352e4")]
    internal class Ec2NominalStiffnessCheck : SecondOrderColumnCalculatorEc2
    {
        internal Ec2NominalStiffnessCheck(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData,
            IReinforcedSectModelFactory reinforcedSectModelFactory) : base(setup, projectDataConcrete, projectData, reinforcedSectModelFactory)
        {
        }

        /// <summary>
        /// The generic argument fixes the result type, and every hook below casts back to it.
        /// </summary>
        public override IResultCheckBase CreateCheck(ICalculationInputParam inputParam, CombinationType combinationType)
        {
            return CalculateSecondOrderEffects<ResNominalStiffnessEc2>(inputParam, combinationType);
        }

        protected internal override void ApplyAxialLoadEffect<TResult>(IColumnDataEc2 columnData, bool codeEc2_2, TResult result, double? knownModulus)
        {
            // The `as` cast yields null for any other result type, and the property reads that
            // follow would then throw.
            var res = result as ResNominalStiffnessEc2;
            // Copies the already filled section values into one object for the two slenderness
            // helpers below.
            SectionInputs inputs = new SectionInputs
            {
                PhiInf = res.PhiInf,
                Ac = res.Ac,
                As = res.As,
                Ic = res.Ic,
                Is = res.Is,
                Rg = res.Rg,
                Fcd = res.Fcd,
                Fyd = res.Fyd,
                CalculateGeomImperfections = columnData.GeometricImperfectionsULS,
                CodeEc2_2 = codeEc2_2
            };

            // `&=` evaluates both helpers even after one returns false, and second order is
            // skipped only when both return true.
            bool ignoreSecondOrder = true;

            ignoreSecondOrder &= IsSlendernessBelowLimit(columnData.Calculation2ndOrderEffect, inputs, res);
            ignoreSecondOrder &= ShouldCheckSlenderness(inputs, res);

            res.Ecdeff = res.Ecd;
            // The factor grows with relative normal force times slenderness and is capped at 0.2,
            // e.g. n = 0.5, λ = 50 gives 25/170 ≈ 0.147, while n = 0.8, λ = 60 gives 0.282, which
            // is capped to 0.2.
            res.K2 = Math.Min(res.RelNormalForce * res.Lambda / 170, 0.2);

            res.Ks = 1.0;
            // Creep lowers the concrete contribution, e.g. K1 = 1, K2 = 0.15, PhiEf = 2 gives Kc =
            // 0.05.
            res.Kc = res.K1 * res.K2 / (1 + res.PhiEf);
            // A supplied modulus replaces the stiffness formula outright, so Kc, Ks and the
            // reinforcement term Is play no part in EI.
            if (knownModulus.HasValue)
            {
                // Assume that you know EI from beginning and you don't need to calculate it. It is necessary because of InfraWorks.
                res.EI = knownModulus.Value * res.Ic;
            }
            else
            {
                // Nominal stiffness adds the reduced concrete part to the full reinforcement part,
                // since Ks is fixed at 1.0 above.
                res.EI = res.Kc * res.Ecdeff * res.Ic + res.Ks * res.Es * res.Is;
            }
            // Nb is negative, matching the sign convention in which Ned > 0 means tension and
            // compression is negative.
            res.Nb = -Math.PI * Math.PI * res.EI / res.L0 / res.L0;

            // C0 comes from the direction hook, so a zero C0 here makes Beta infinite.
            res.Beta = Math.PI * Math.PI / res.C0;

            if (!columnData.Calculation2ndOrderEffect || ignoreSecondOrder)
            {
                // With second order off or not needed, only first-order eccentricity remains.
                res.Ecc2 = 0;
            }
            else
            {
                if (res.Ned > 0.0)
                {
                    // If the normalforce is tensioned, the compression force cannot be taken as decided result
                    // and the factor is not calculated. 
                    var normalForceTensioned = MySetup.NonConformity
                        .GetNonConformityIssue(typeof(NormalForceIsTensioned).GUID)
                        .GetNonConformity();
                    res.NonConformityInSection.AddNonConformity(normalForceTensioned);
                    res.Ecc2 = 0;
                }
                else
                {
                    // else => check if the normal force is not greater than the bucklingforce
                    if (res.Nb >= res.Ned)
                    {
                        // An infinite eccentricity, signed like Ecc11, marks the section as
                        // failing rather than giving a finite moment.
                        res.Ecc2 = res.Ecc11 < 0 ? Double.NegativeInfinity : Double.PositiveInfinity;

                        // Set too high factor of error
                        var nonConformityIssue = MySetup.NonConformity
                            .GetNonConformityIssue(typeof(BucklingForceIsLesserOrEqualToNormalForce).GUID)
                            .GetNonConformity();
                        res.NonConformityInSection.AddNonConformity(nonConformityIssue);
                    }
                    else
                    {
                        // conformity is OK => calculate Ecc2
                        // 5.8.8.5 in Final Draft, prEN 1992-1-1, December 2019
                        res.Ecc2 = Math.Abs(res.EccTot1i * res.Beta / (res.Nb / res.Ned - 1)) * GALVENO.Mathematics.Tools.Sign(res.Ecc11);

                        // When this helper returns true, the computed second-order eccentricity is
                        // discarded.
                        if (CheckEffectBiggerThanFirstOrder(res))
                        {
                            res.Ecc2 = 0;
                        }
                    }
                }
            }
        }

        protected internal override void ApplyColumnData<TResult>(IColumnDataEc2 columnData, InternalForce firstForce, InternalForce secondForce, double concreteArea, double reinforcementArea, IEnumerable<ICssPolygonCompModel> concreteComponents, IEnumerable<IReinforcementComponent> reinforcements, double concreteParam, TResult result, bool codeEc2_2, CombinationType combinationType)
        {
            // The base hook runs first, and the values below are then written onto the same
            // result.
            base.ApplyColumnData<TResult>(columnData, firstForce, secondForce, concreteArea, reinforcementArea,
                concreteComponents, reinforcements, concreteParam, result, codeEc2_2, combinationType);

            var res = result as ResNominalStiffnessEc2;

            res.Ac = concreteArea;
            res.As = reinforcementArea;

            // yd => axially loaded
            res.Fyd = GetDesignYieldStrength(reinforcements, combinationType);



            // Concrete strengths depend on the code variant and the combination type, so they can
            // differ between checks on one section.
            GetConcreteDesignStrengths(concreteComponents, concreteParam,
                codeEc2_2, combinationType, out var fck, out var fcd);
            res.Fck = fck;
            res.Fcd = fcd;

            res.Es = GetReinforcementModulus(reinforcements);
            // Ecd starts as the mean modulus and is reduced by the national factor below when that
            // factor is set.
            res.Ecd = GetMeanElasticModulus(concreteComponents, concreteParam);

            // NA5.8.6.3
            if (Extension.IsGreater(MySetup.NA_5_8_6_3_GammaCe(), 0.0, 1e-10))
            {
                res.Ecd /= MySetup.NA_5_8_6_3_GammaCe();
            }
        }

        protected internal override void ApplyDirectionYData<TResult>(IColumnDataEc2 columnData, ILoadsInSection loads, CombinationType combinationType, IEnumerable<ICssPolygonCompModel> concreteComponents, IEnumerable<IReinforcementComponent> reinforcements, TResult result)
        {
            base.ApplyDirectionYData<TResult>(columnData, loads, combinationType,
                concreteComponents, reinforcements, result);

            var res = result as ResNominalStiffnessEc2;
            // Bending about Y uses the Y second moments of both the bars and the concrete.
            res.Is = GetReinforcementInertiaY(reinforcements);
            res.Ic = GetSecondMomentY(concreteComponents);

            // C0 is taken per axis from the column data, unlike the rotated hooks.
            res.C0 = columnData.Valuec0Y;
        }

        protected internal override void ApplyDirectionZData<TResult>(IColumnDataEc2 columnData, ILoadsInSection loads, CombinationType combinationType, IEnumerable<ICssPolygonCompModel> concreteComponents, IEnumerable<IReinforcementComponent> reinforcements, TResult result)
        {
            base.ApplyDirectionZData<TResult>(columnData, loads, combinationType,
                concreteComponents, reinforcements, result);

            var res = result as ResNominalStiffnessEc2;

            // This mirrors the Y hook but uses Z values for both inertias and for C0.
            res.Is = GetReinforcementInertiaZ(reinforcements);
            res.Ic = GetSecondMomentZ(concreteComponents);

            res.C0 = columnData.Valuec0Z;
        }

        protected internal override void ApplyRotatedYData<TResult>(IColumnDataEc2 columnData, ILoadsInSection loads, CombinationType combinationType, IEnumerable<ICssPolygonCompModel> concreteComponents, IEnumerable<IReinforcementComponent> reinforcements, SectModelCalcChar sectionChars, double angle, TResult result)
        {
            base.ApplyRotatedYData<TResult>(columnData, loads, combinationType,
                concreteComponents, reinforcements, sectionChars, angle, result);

            var res = result as ResNominalStiffnessEc2;

            // Characteristics come from the setup's modulus type and are rotated by angle, so Iy
            // is taken about the rotated axis rather than the section's own Y.
            var concreteChars = CssCharsCalculator.GetIdealCharacteristics(concreteComponents, MySetup.ModulusType).GetRotated(angle);
            var reinforcementChars = CssCharsCalculator.GetIdealCharacteristics(reinforcements, MySetup.ModulusType).GetRotated(angle);
            res.Is = reinforcementChars.Iy;
            res.Ic = concreteChars.Iy;
            // In rotated directions C0 comes from one helper value instead of the per-axis Y or Z
            // entries.
            res.C0 = ColumnForcesHelper.GetCoeffC0(columnData);
        }

        protected internal override void ApplyRotatedZData<TResult>(IColumnDataEc2 columnData, ILoadsInSection loads, CombinationType combinationType, IEnumerable<ICssPolygonCompModel> concreteComponents, IEnumerable<IReinforcementComponent> reinforcements, SectModelCalcChar sectionChars, double angle, TResult result)
        {
            base.ApplyRotatedZData<TResult>(columnData, loads, combinationType,
                concreteComponents, reinforcements, sectionChars, angle, result);

            var res = result as ResNominalStiffnessEc2;

            var concreteChars = CssCharsCalculator.GetIdealCharacteristics(concreteComponents, MySetup.ModulusType).GetRotated(angle);
            var reinforcementChars = CssCharsCalculator.GetIdealCharacteristics(reinforcements, MySetup.ModulusType).GetRotated(angle);
            // This matches the rotated Y hook but takes Iz from the same rotated characteristics.
            res.Is = reinforcementChars.Iz;
            res.Ic = concreteChars.Iz;
            res.C0 = ColumnForcesHelper.GetCoeffC0(columnData);
        }

        protected internal override bool ShouldProceedWithCheck(double reinforcementArea, double concreteArea, IResultCheckBase check)
        {
            // The limit is 0.2 %, e.g. As = 500 and Ac = 300000 gives 0.00167, which is flagged;
            // with Ac = 0 the ratio is infinity or NaN, neither is below the limit, and the check
            // proceeds.
            if (reinforcementArea / concreteArea < 0.002)
            {
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GeometricReinfRatioIsLesser).GUID).GetNonConformity();
                // The non-conformity is recorded in every case, but it stops the check only when
                // it is flagged as an error.
                check.NonConformityInSection.AddNonConformity(nonConformity);

                if (nonConformity.IsError)
                {
                    return false;
                }
            }

            return true;
        }
    }

}
