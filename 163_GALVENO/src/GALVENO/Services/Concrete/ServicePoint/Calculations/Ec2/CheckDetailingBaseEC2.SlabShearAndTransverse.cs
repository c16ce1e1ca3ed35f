/*
 * Runs the slab and two-way member detailing checks for EC2: spacing of transverse bars, minimum
 * shear reinforcement, stirrup spacing along and across the member, and a minimum
 * transverse-to-longitudinal reinforcement ratio. The four check methods follow one pattern. Each
 * returns early when its bit in Flags2 is clear or when the MySetup annex rule returns null,
 * meaning no limit applies. Otherwise it sets the matching DetailingType bit, stores the limit in
 * the "...Check" field and the measured value in its partner field. It then calls the result's own
 * Check...CheckValue method and adds a non-conformity when that returns false.
 * MergeDetailingResults copies distance results from one combination result into another, and
 * ComputeMinTransLongReinfPercentage derives its ratio from bar areas per slab layer.
 */
using System;
using System.Linq;
using System.Windows;
using GALVENO.Common;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
    {
        void CheckMaxTransLongReinfDistance(DetailingContext inputData)
        {
            if ((inputData.Flags2 & Detailing.MaxTransLongReinfDistanceDetailing) == 0)
                return;

            var interiorPoint = new GALVENO.Geometry2D.IdaComPoint2D(0, 1);
            // The section depth returned for point (0,1) and the EN 1992-2 project flag feed the
            // annex rule. A null limit leaves Detailing completely unchanged.
            double? dmaxAggregates = MySetup.NA_9_3_1_1_3_MaxTransReinfDistSlab(CssModelOperations.GetCssDepth(inputData.Section, interiorPoint), MyProjectDataConcrete.CodeEN1992_2);

            if (null == dmaxAggregates)
                return;

            if ((inputData.Detailing.type & DetailingType.MaxReinfDistanceDetailing) == 0)
                inputData.Detailing.type |= DetailingType.MaxReinfDistanceDetailing;

            // The limit is stored before the bars are measured, so it stays set even when the
            // method returns early below.
            inputData.Detailing.MaxTransLongReinfDistanceCheck = dmaxAggregates.Value;


            BarDistances dist;
            BarDistances overlapDist;
            // Fills spacing data for the transverse bars only; this check reads only overlapDist,
            // and dist is not used afterwards.
            CssModelReinforcementOperations.GetMinMaxBarDistance<SectionModel.IReinforcementComponent>(inputData.Section, inputData.MemberData.MemberType, inputData.ConcreteBlock.ShapeType, SectionModel.ReinforcementAttribute.Transverse, out dist, out overlapDist);


            ///z homogenniho sinu tady zjistuju se pokud v sectione nejsou zadny tranverse bary
            if (Double.IsInfinity(overlapDist.MaxDistance))
                return;
            

            inputData.Detailing.MaxTransLongReinfDistance = overlapDist.MaxDistance;
            // A negative measured spacing is treated as overlapping bars. Both check values are
            // forced to MaxDisplayCheckValue and the overlap non-conformity is added. The return
            // keeps the ordinary spacing comparison below from also firing.
            if (inputData.Detailing.MaxTransLongReinfDistance.IsLesser(0))
            {
                inputData.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
                inputData.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
                inputData.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
                return;
            }
            // Compares the measured value stored above with the limit stored earlier; both must be
            // set before this call.
            if (!inputData.Detailing.CheckMaxTransLongReinfDistanceCheckValue())
            {
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMaxTransLongReinfDistanceSlabECEN).GUID).GetNonConformity();
                inputData.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }
        /// <summary>
        /// Compares the provided shear reinforcement percentage with the annex minimum for slabs.
        /// It combines material strengths, two section depths, the shear force and, for the BE
        /// annex only, the concrete shear resistance.
        /// </summary>
        void CheckMinShearReinfPercentage(DetailingContext inputData)
        {
            if ((inputData.Flags2 & Detailing.MinShearReinfPercentageDetailing) == 0)
                return;

            // The stirrup selection follows the shear direction of the design forces Fd. The same
            // direction is reused for the measured percentage further down.
            var shearStirrup = new StirrupSettings(StirrupType.Shear, inputData.ReinfSection, (Vector)inputData.Detailing.Fd.GetShearDirection());
            var fywk = CssModelMaterialOperationsEC2.GetAverageFywk(inputData.Css, shearStirrup);
            var interiorPoint = new GALVENO.Geometry2D.IdaComPoint2D(0, 1);
            var exteriorPoint = new GALVENO.Geometry2D.IdaComPoint2D(1, 0);

            // z uses the depth at point (0,1) and d the depth at point (1,0). Both are passed to
            // the annex rule unchanged.
            double z = CssModelOperations.GetCssDepth(inputData.Section, interiorPoint);
            double d = CssModelOperations.GetCssDepth(inputData.Section, exteriorPoint);

            double vrdc = 0;
            IResULSShearOneCombiEC2 resShear;
            // Only the BE annex fetches the ULS shear result to read vrdc. Every other annex
            // passes vrdc = 0 and never requests a shear result.
            if (MySetup.AnnexCode == NationalAnnexCode.BE)
            {
                resShear = ResultHelperEC2.GetShearResult(inputData.ULSResults, inputData.ULSShearResults, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as IResULSShearOneCombiEC2;
                vrdc = resShear.vrdc;
            }
            double? inputValueMin = MySetup.NA_9_3_2_2_MinShearReinfPercSlab(inputData.Detailing.fck, inputData.Detailing.fctm, inputData.Detailing.fyk, inputData.Detailing.fyd, fywk, z, d, inputData.Detailing.Fd.GetQ(), vrdc);

            if (null == inputValueMin)
                return;

            if ((inputData.Detailing.type & DetailingType.MinShearReinfPercentageDetailing) == 0)
                inputData.Detailing.type |= DetailingType.MinShearReinfPercentageDetailing;

            inputData.Detailing.MinShearReinfPercentageCheck = inputValueMin.Value;

            // The measured percentage is computed from the stirrups in the shear direction over
            // the web width bw held in Detailing.
            inputData.Detailing.MinShearReinfPercentage = CalcShearReinforcementPercentage(inputData.Css, inputData.ReinfSection, (Vector)inputData.Detailing.Fd.GetShearDirection(), inputData.Detailing.bw, MySetup);


            if (!inputData.Detailing.CheckMinShearReinfPercentageCheckValue())
            {
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMinShearReinfPercentageECEN).GUID).GetNonConformity();
                inputData.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }
        /// <summary>
        /// Checks the largest longitudinal spacing of shear stirrups against the annex maximum for
        /// slabs. The annex rule receives z and vrdmax only under the BE annex; otherwise both are
        /// 0.
        /// </summary>
        void CheckMaxShearReinfDistance2(DetailingContext inputData)
        {
            if ((inputData.Flags2 & Detailing.MaxShearReinfDistanceDetailing) == 0)
                return;

            double z = 0;
            double vrdmax = 0;
           if (MySetup.AnnexCode == NationalAnnexCode.BE)
            {
                z = CssModelOperations.GetCssDepth(inputData.Section, new GALVENO.Geometry2D.IdaComPoint2D(0, 1));
                // The ULS shear result is needed only here for its vrdmax; other annexes skip this
                // lookup.
                var resShear = ResultHelperEC2.GetShearResult(inputData.ULSResults, inputData.ULSShearResults, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as IResULSShearOneCombiEC2;
                vrdmax = resShear.vrdmax;
            }
            // The stirrup angle is fixed at π/2 radians, i.e. vertical links at 90°.
            var alpha = Math.PI / 2;
            double? maxDist = MySetup.NA_9_3_2_4_MaxShearReinfDistSlab(z, inputData.Detailing.d, alpha, inputData.Detailing.Fd.GetQ(), vrdmax);

            if (null == maxDist)
                return;

            if ((inputData.Detailing.type & DetailingType.MaxShearReinfDistanceDetailing) == 0)
                inputData.Detailing.type |= DetailingType.MaxShearReinfDistanceDetailing;

            double distanceRapidSectionChange = double.PositiveInfinity;
            // Taking the minimum against positive infinity leaves the annex value unchanged:
            // min(300, ∞) = 300. The stored check therefore equals maxDist.Value.
            distanceRapidSectionChange = Math.Min(maxDist.Value, distanceRapidSectionChange);
            inputData.Detailing.MaxShearReinfDistanceCheck = distanceRapidSectionChange;

            var shearStirrup = new StirrupSettings(StirrupType.Shear, inputData.ReinfSection, (Vector)inputData.Detailing.Fd.GetShearDirection());

            // The measured value is the greatest stirrup distance found among the shear stirrups.
            inputData.Detailing.MaxShearReinfDistance = CssModelStirrupOperations.GetMaxStirrupDistance(inputData.Css, shearStirrup);


            if (!inputData.Detailing.CheckMaxShearReinfDistanceCheckValue())
            {
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMaxShearReinfDistanceECEN).GUID).GetNonConformity();
                inputData.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }
        /// <summary>
        /// Checks the largest transverse spacing between shear stirrup legs against the annex
        /// maximum for slabs. The limit depends on d and, under the BE annex only, on the depth z;
        /// elsewhere z is passed as 0.
        /// </summary>
        void CheckMaxShearReinfTransDistance(DetailingContext inputData)
        {
            if ((inputData.Flags2 & Detailing.MaxShearReinfTransDistanceDetailing) == 0)
                return;

            double z = 0;
            if (MySetup.AnnexCode == NationalAnnexCode.BE)
            {
                z = CssModelOperations.GetCssDepth(inputData.Section, new GALVENO.Geometry2D.IdaComPoint2D(0, 1));
            }
            double? maxDist = MySetup.NA_9_3_2_5_MaxShearReinfTransDistSlab(z, inputData.Detailing.d);

            if (null == maxDist)
                return;

            if ((inputData.Detailing.type & DetailingType.MaxShearReinfTransDistanceDetailing) == 0)
                inputData.Detailing.type |= DetailingType.MaxShearReinfTransDistanceDetailing;

            inputData.Detailing.MaxShearReinfTransDistanceCheck = maxDist.Value;
            
            var shearStirrup = new StirrupSettings(StirrupType.Shear, inputData.ReinfSection, (Vector)inputData.Detailing.Fd.GetShearDirection());

            // The measured value is the greatest transverse distance among the shear stirrups
            // selected in the shear direction.
            inputData.Detailing.MaxShearReinfTransDistance = CssModelStirrupOperations.GetMaxTransDistance(inputData.Css, shearStirrup);


            if (!inputData.Detailing.CheckMaxShearReinfTransDistanceCheckValue())
            {
                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMaxShearReinfTransDistanceECEN).GUID).GetNonConformity();
                inputData.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }
        /// <summary>
        /// Runs four independent blocks: minimum and maximum longitudinal spacing, and minimum and
        /// maximum transverse spacing. Each block fires when secondResult's computed check value is
        /// at most firstResult's. It then copies firstResult's measured value and limit into
        /// secondResult, sets the type bit and appends firstResult's whole non-conformity set.
        /// Finally it re-evaluates secondResult's check. Ties also copy; for example, 0.8 against
        /// 0.9 copies, and 0.9 against 0.9 copies too.
        /// </summary>
        void MergeDetailingResults(IResULSDetailingOneCombiEC2 firstResult, IResULSDetailingOneCombiEC2 secondResult)
        {
            if (secondResult.CalcMinLongReinfDistanceCheckValue.IsLesserOrEqual(firstResult.CalcMinLongReinfDistanceCheckValue))
            {
                {// kontroluje se jen na zaklade cisel
                    if ((secondResult.type & DetailingType.MinLongReinfDistanceDetailing) == 0)
                        secondResult.type |= DetailingType.MinLongReinfDistanceDetailing;
                    secondResult.MinLongReinfDistance = firstResult.MinLongReinfDistance;
                    secondResult.MinLongReinfDistanceCheck = firstResult.MinLongReinfDistanceCheck;
                }
                // The full non-conformity set of firstResult is appended once for every block that
                // fires, so it can be added up to four times.
                secondResult.NonConformityInSection.AddNonConformity(firstResult.NonConformityInSection);

                secondResult.CheckMinLongReinfDistanceCheckValue();
            }

            if (secondResult.CalcMaxLongReinfDistanceCheckValue.IsLesserOrEqual(firstResult.CalcMaxLongReinfDistanceCheckValue))
            {
                {// kontroluje se jen na zaklade cisel
                    if ((secondResult.type & DetailingType.MaxReinfDistanceDetailing) == 0)
                        secondResult.type |= DetailingType.MaxReinfDistanceDetailing;
                    secondResult.MaxLongReinfDistance = firstResult.MaxLongReinfDistance;
                    secondResult.MaxLongReinfDistanceCheck = firstResult.MaxLongReinfDistanceCheck;
                }
                secondResult.NonConformityInSection.AddNonConformity(firstResult.NonConformityInSection);

                secondResult.CheckMaxLongReinfDistanceCheckValue();
            }

            if (secondResult.CalcMinTransLongReinfDistanceCheckValue.IsLesserOrEqual(firstResult.CalcMinTransLongReinfDistanceCheckValue))
            {
                {// kontroluje se jen na zaklade cisel
                    // The transverse minimum-spacing block sets the same
                    // MinLongReinfDistanceDetailing bit as the longitudinal one.
                    if ((secondResult.type & DetailingType.MinLongReinfDistanceDetailing) == 0)
                        secondResult.type |= DetailingType.MinLongReinfDistanceDetailing;
                    secondResult.MinTransLongReinfDistance = firstResult.MinTransLongReinfDistance;
                    secondResult.MinTransLongReinfDistanceCheck = firstResult.MinTransLongReinfDistanceCheck;
                }

                secondResult.NonConformityInSection.AddNonConformity(firstResult.NonConformityInSection);

                secondResult.CheckMinTransLongReinfDistanceCheckValue();
            }

            if (secondResult.CalcMaxTransLongReinfDistanceCheckValue.IsLesserOrEqual(firstResult.CalcMaxTransLongReinfDistanceCheckValue))
            {
                {// kontroluje se jen na zaklade cisel
                    // Likewise, the transverse maximum-spacing block shares the
                    // MaxReinfDistanceDetailing bit.
                    if ((secondResult.type & DetailingType.MaxReinfDistanceDetailing) == 0)
                        secondResult.type |= DetailingType.MaxReinfDistanceDetailing;
                    secondResult.MaxTransLongReinfDistance = firstResult.MaxTransLongReinfDistance;
                    secondResult.MaxTransLongReinfDistanceCheck = firstResult.MaxTransLongReinfDistanceCheck;
                }
                secondResult.NonConformityInSection.AddNonConformity(firstResult.NonConformityInSection);
                secondResult.CheckMaxTransLongReinfDistanceCheckValue();
            }
        }
        /// <summary>
        /// Derives a transverse ratio for each slab layer as transverse area ×
        /// MaxLongReinfPercentage ÷ longitudinal area, keeping the smaller of the top and bottom
        /// values. It then picks a limit by TwoWaySlabType. A layer missing either bar area gives
        /// +∞, so it never wins the minimum.
        /// </summary>
        void ComputeMinTransLongReinfPercentage(ICalculationInputParam inputParam, IResULSDetailingOneCombiEC2 result)
        {
            double awTopSlab1 = SumLayerBarArea(inputParam.ReinfSection, SectionModel.ReinforcementAttribute.Longitudinal, ReinforcedSection.SlabReinfLayer.TopLayer);
            double awTopSlab2 = SumLayerBarArea(inputParam.ReinfSection, SectionModel.ReinforcementAttribute.Longitudinal, ReinforcedSection.SlabReinfLayer.BottomLayer);
            
            double maxPerSlabOrWitdh1 = Double.PositiveInfinity;
            double awPlansTop = SumLayerBarArea(inputParam.ReinfSection, SectionModel.ReinforcementAttribute.Transverse, ReinforcedSection.SlabReinfLayer.TopLayer);

            // Example: top transverse area 500, top longitudinal area 1000 and
            // MaxLongReinfPercentage 0.02 give 500 × 0.02 / 1000 = 0.01.
            if (!awTopSlab1.IsZero() && !awPlansTop.IsZero())
                maxPerSlabOrWitdh1 = awPlansTop * result.MaxLongReinfPercentage / awTopSlab1;


            double maxPerSlabOrWitdh2 = Double.PositiveInfinity;
            double awPlansBottom = SumLayerBarArea(inputParam.ReinfSection, SectionModel.ReinforcementAttribute.Transverse, ReinforcedSection.SlabReinfLayer.BottomLayer);
            if (!awTopSlab2.IsZero() && !awPlansBottom.IsZero())
                maxPerSlabOrWitdh2 = awPlansBottom * result.MaxLongReinfPercentage / awTopSlab2;

            // When neither layer has both kinds of bars, the percentage and its check are both set
            // to 0. The method returns without any type-specific check.
            if ((Double.IsPositiveInfinity(maxPerSlabOrWitdh1)) && (Double.IsPositiveInfinity(maxPerSlabOrWitdh2)))
            {
                result.MinTransLongReinfPercentage = 0;
                result.MinTransLongReinfPercentageCheck = 0;
                return;
            }

            result.MinTransLongReinfPercentage = Math.Min(maxPerSlabOrWitdh1, maxPerSlabOrWitdh2);

            switch (inputParam.MemberData.TwoWaySlabType)
            {
                case (GALVENO.StructModel.Structure.TwoWaySlabType.Wall):
                case (GALVENO.StructModel.Structure.TwoWaySlabType.IShapedWall):
                    {
                        // For walls the limit comes from MaxLongReinfPercentage through the annex
                        // rule. A null limit leaves the check value untouched and adds no
                        // non-conformity.
                        var per = MySetup.NA_9_6_3_1_MinHorReinfPercWall(result.MaxLongReinfPercentage);
                        if (null != per)
                        {
                            result.MinTransLongReinfPercentageCheck = per.Value;
                            if (!result.CheckMinTransLongReinfPercentageCheckValue())
                            {
                                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMinVertLongReinfPercentageWallECEN).GUID).GetNonConformity();
                                result.NonConformityInSection.AddNonConformity(nonConformity);
                            }
                        }
                    }
                    break;
                case (GALVENO.StructModel.Structure.TwoWaySlabType.Slab):
                case (GALVENO.StructModel.Structure.TwoWaySlabType.FlatSlab):
                    {
                        var minTransReinfPerc = MySetup.MinTransReinfPercSlab;
                        // Value1 switches the slab check on and Value2 holds its limit.
                        if (minTransReinfPerc.Value1)
                        {
                            if (!result.MaxLongReinfPercentage.IsZero())
                            {
                                // Dividing by MaxLongReinfPercentage turns the value into a
                                // transverse-to-longitudinal area ratio. In the example above,
                                // 0.01 / 0.02 = 0.5, which is compared with Value2.
                                result.MinTransLongReinfPercentage /= result.MaxLongReinfPercentage;
                                result.MinTransLongReinfPercentageCheck = minTransReinfPerc.Value2;
                            }

                            // This comparison runs even when MaxLongReinfPercentage is zero. In
                            // that case neither the division nor the assignment of Value2
                            // happened, so the check uses whatever values the result already held.
                            if (!result.CheckMinTransLongReinfPercentageCheckValue())
                            {
                                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMinVertLongReinfPercentageWallECEN).GUID).GetNonConformity();
                                result.NonConformityInSection.AddNonConformity(nonConformity);
                            }

                        }
                    }
                    break;
                case (GALVENO.StructModel.Structure.TwoWaySlabType.DeepBeam):
                    {
                        // The deep beam limit is computed from the result's ac value and the EN
                        // 1992-2 flag. A null limit skips the check.
                        var minReinfPercDeepBeam = MySetup.NA_9_7_1_MinReinfPercDeepBeam(result.ac, MyProjectDataConcrete.CodeEN1992_2);
                        if (minReinfPercDeepBeam != null)
                        {
                            result.MinTransLongReinfPercentageCheck = minReinfPercDeepBeam.Value;
                            if (!result.CheckMinTransLongReinfPercentageCheckValue())
                            {
                                var nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.UlsDetailingMinTransLongReinfPercentageDeepBeamECEN).GUID).GetNonConformity();
                                result.NonConformityInSection.AddNonConformity(nonConformity);
                            }
                        }
                    }
                    // Other TwoWaySlabType values have no case. They keep the computed percentage
                    // with no check value and add no non-conformity.
                    break;
            }
        }
    }
}
