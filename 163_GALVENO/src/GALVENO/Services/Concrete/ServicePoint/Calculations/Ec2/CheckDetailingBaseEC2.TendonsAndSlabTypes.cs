/*
 * Runs part of the Eurocode 2 detailing checks for one section: minimum stirrup diameter, the
 * longitudinal and shear checks in CheckDetailing2, pre-tensioned tendon and duct spacing, and the
 * wall-style checks picked by two-way slab type. Every leaf check takes the same DetailingContext
 * and returns early unless its DetailingType bit is set in Flags2 and the setup supplies a limit.
 * It then sets that bit in Detailing.type and stores the required limit and, usually, the measured
 * value on Detailing. When the Detailing comparison fails, it adds a non-conformity to
 * NonConformityInSection. All checks write into the shared Detailing object, so a later check can
 * overwrite CheckValue set by an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Services.Concrete.ConcForceProvider;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.DataModel.Enums;
using GALVENO.Services.Concrete.DataModel.Ec2.Enums;
using GALVENO.Services.Concrete.Misc.Enums;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Concrete.StructuralModel;
using GALVENO.Services.Concrete.DataModel.ConcreteData;
using System.Windows;
using GALVENO.Common;
using GALVENO.Services.MemberData.Concrete;

using GALVENO.Services.Concrete.ServicesCommon;

using GALVENO.Services.Concrete.Enums;
using GALVENO.Services.Concrete.DataModel.Elements;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
	{
		/// <summary>
		/// The setup derives the required stirrup diameter from the largest reinforcement diameter
		/// and the CodeEN1992_2 project setting. A null result means no requirement applies, and
		/// the method returns before Detailing.type is touched.
		/// </summary>
		private void CheckMinShearReinfDiameter(DetailingContext llInfo)
		{
			if (!llInfo.Flags2.HasFlag(DetailingType.MinShearDiameter))
				return;

			double? minShearReinfDiameterCheck = MySetup.NA_9_5_3_1_MinShearReinfDiamColumn(llInfo.Reinforcement.GetMaxDiameter(), MyProjectDataConcrete.CodeEN1992_2);
			if (minShearReinfDiameterCheck == null)
				return;

			// Marks on the shared Detailing that this check ran. The HasFlag test only avoids a
			// redundant OR.
			if (!llInfo.Detailing.type.HasFlag(DetailingType.MinShearDiameter))
				llInfo.Detailing.type |= DetailingType.MinShearDiameter;
			llInfo.Detailing.MinShearReinfDiameterCheck = minShearReinfDiameterCheck.Value;

			// The measured diameter comes from stirrups taken as top and bottom legs at the
			// context's stirrup spacing, oriented along the shear direction of the design force
			// Fd.
			StirrupSettings settings = new StirrupSettings(StirrupType.TopAndBottom, llInfo.StirrupSpacing, (Vector)llInfo.Detailing.Fd.GetShearDirection());
			llInfo.Detailing.MinShearReinfDiameter = llInfo.Reinforcement.GetMinStirrupDiameter(settings);
			// Detailing compares the measured diameter with the stored requirement. Only a failing
			// result adds the issue.
			if (!llInfo.Detailing.CheckMinShearReinfDiameterCheckValue())
			{
				INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinShearReinfDiameterECEN).GUID).GetNonConformity();
				llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
			}
		}
        /// <summary>
        /// The square-column check always runs first. The four longitudinal checks need at least
        /// one Type2Reinforcement component, and shear checks are skipped silently without shear
        /// reinforcement. The tendon and duct checks are always called and rely on their own
        /// guards.
        /// </summary>
        private void CheckDetailing2(DetailingContext llInfo)
        {
            CheckSquareColumnLess256(llInfo);

            if (llInfo.Section.ComponentCount(ComponentType.Type2Reinforcement) > 0)
            {
                CheckMainLongReinforcementMin(llInfo);
                CheckMainLongReinforcementMax(llInfo);
                CheckMinLongReinforcementBarDistance(llInfo);
                CheckMaxLongReinforcementBarDistance(llInfo);
            }
            else
            {
                // With no Type2Reinforcement component the longitudinal checks have nothing to
                // measure, so a single missing-reinforcement issue is raised instead.
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoLongitudinalReinforcementECEN).GUID).GetNonConformity();
                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }

            if (llInfo.Section.ComponentCount(ComponentType.ShearReinforcement) > 0)
            {
                CheckMinShearReinfPercentage(llInfo);
                CheckMaxShearReinfDistance2(llInfo);
                CheckMaxShearReinfTransDistance(llInfo);
            }

            CheckPreTensionedTendonDistances(llInfo);
            CheckDuctDistances(llInfo);
        }
        /// <summary>
        /// Each setup tuple describes one direction: Value1 enables it, Value2 is added to the
        /// largest stone diameter, and Value3 multiplies the largest tendon diameter. The
        /// horizontal limit is additionally floored by Value4.
        /// </summary>
        private void CheckPreTensionedTendonDistances(DetailingContext llInfo)
        {
            if (!llInfo.Flags2.HasFlag(DetailingType.TendonDistance))
                return;

            IEnumerable<IPreTensionedTendonComponent> tendons = llInfo.Section.Items.OfType<IPreTensionedTendonComponent>();
            // A spacing needs at least one pair, so fewer than two tendons means there is nothing
            // to check.
            if (tendons.Count() < 2)
                return;

            var minVertDist = MySetup.MinTendonVertDist;
            var minHorDist = MySetup.MinTendonHorDist;
            // If neither direction is enabled, the method returns before the TendonDistance bit is
            // set, so the check is not recorded.
            if (!minVertDist.Value1 && !minHorDist.Value1)
                return;

            if (!llInfo.Detailing.type.HasFlag(DetailingType.TendonDistance))
                llInfo.Detailing.type |= DetailingType.TendonDistance;

            double maxDiameter = llInfo.Section.GetMaxDiameter<IPreTensionedTendonComponent>();
            double maxStone = llInfo.Section.GetMaxStoneDiameter();

            if (minVertDist.Value1)
            {
                // Example: Value2 5 plus stone 16 gives 21, and Value3 2 times diameter 15 gives
                // 30, so the vertical limit is 30. It is compared with the smallest spacing
                // measured along Y.
                llInfo.Detailing.MinTendonDistanceCheck = Math.Max(minVertDist.Value2 + maxStone, minVertDist.Value3 * maxDiameter);
                llInfo.Detailing.MinTendonDistance = llInfo.Section.GetMinTendonDistance(ReinfBarDistanceDirection.Y);
            }
            if (minHorDist.Value1)
            {
                // Continuing the example, a Value4 of 20 leaves the horizontal limit at 30. A
                // Value4 of 35 would raise it to 35.
                double newChk = Math.Max(minHorDist.Value2 + maxStone, minHorDist.Value3 * maxDiameter);
                newChk = Math.Max(newChk, minHorDist.Value4);
                double newDist = llInfo.Section.GetMinTendonDistance(ReinfBarDistanceDirection.Z);
                // The ratio is required over measured spacing. A zero measured spacing leaves the
                // ratio at 0, so the horizontal pair cannot displace the stored one in that case.
                double newRatio = 0;
                if (!newDist.IsZero(1e-9))
                    newRatio = newChk / newDist;

                // The horizontal pair replaces the stored pair only when
                // CalcMinTendonDistanceCheckValue for the stored values is below this ratio, so
                // the larger one governs. Example: a required 30 over a measured 25 gives 1.2,
                // which displaces a stored value of 0.75.
                if (llInfo.Detailing.CalcMinTendonDistanceCheckValue.IsLesser(newRatio))
                {
                    llInfo.Detailing.MinTendonDistanceCheck = newChk;
                    llInfo.Detailing.MinTendonDistance = newDist;
                }
            }
            
            // A negative measured spacing is treated as overlap. Both check values are pinned to
            // MaxDisplayCheckValue, and the longitudinal-overlap issue is raised in place of the
            // spacing issue.
            if (llInfo.Detailing.MinTendonDistance.IsLesser(0.0))
            {
                llInfo.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
                llInfo.Detailing.CheckValuePrestress = MySetup.MaxDisplayCheckValue;
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }
            else
            {
                if (!llInfo.Detailing.CheckMinTendonDistanceCheckValue())
                {
                    INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinTendonDistanceECEN).GUID).GetNonConformity();
                    llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
                }
            }
        }
        /// <summary>
        /// Follows the same steps as the tendon check, but works on duct components and their own
        /// setup limits.
        /// </summary>
        private void CheckDuctDistances(DetailingContext llInfo)
        {
            if (!llInfo.Flags2.HasFlag(DetailingType.DuctDistance))
                return;

            IEnumerable<IDuctComponent> ducts = llInfo.Section.Items.OfType<IDuctComponent>();
            if (ducts.Count() < 2)
                return;

            var minVertDist = MySetup.MinDuctVertDist;
            var minHorDist = MySetup.MinDuctHorDist;
            if (!minVertDist.Value1 && !minHorDist.Value1)
                return;

            if (!llInfo.Detailing.type.HasFlag(DetailingType.DuctDistance))
                llInfo.Detailing.type |= DetailingType.DuctDistance;

            // As in the tendon check, the largest diameter here comes from
            // the ducts themselves.
            double maxDiameter = llInfo.Section.GetMaxDiameter<IDuctComponent>();
            
            double maxStone = llInfo.Section.GetMaxStoneDiameter();

            if (minVertDist.Value1)
            {
                llInfo.Detailing.MinDuctDistanceCheck = Math.Max(minVertDist.Value2 + maxStone, minVertDist.Value3 * maxDiameter);
                // Unlike the tendon check, the vertical duct limit is also floored by Value4.
                llInfo.Detailing.MinDuctDistanceCheck = Math.Max(llInfo.Detailing.MinDuctDistanceCheck, minVertDist.Value4);

                llInfo.Detailing.MinDuctDistance = llInfo.Section.GetMinDuctDistance(ReinfBarDistanceDirection.Y);
            }
            if (minHorDist.Value1)
            {
                double newChk = Math.Max(minHorDist.Value2 + maxStone, minHorDist.Value3 * maxDiameter);
                newChk = Math.Max(newChk, minHorDist.Value4);
                double newDist = llInfo.Section.GetMinDuctDistance(ReinfBarDistanceDirection.Z);
                double newRatio = 0;
                if (!newDist.IsZero(1e-9))
                    newRatio = newChk / newDist;

                // As with tendons, the horizontal pair replaces the stored pair only when its
                // required-over-measured ratio is larger.
                if (llInfo.Detailing.CalcMinDuctDistanceCheckValue.IsLesser(newRatio))
                {
                    llInfo.Detailing.MinDuctDistanceCheck = newChk;
                    llInfo.Detailing.MinDuctDistance = newDist;
                }
            }
            
            // Negative duct spacing is handled the same way as tendon overlap: both check values
            // are pinned and the overlap issue is raised.
            if (llInfo.Detailing.MinDuctDistance.IsLesser(0.0))
            {
                llInfo.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
                llInfo.Detailing.CheckValuePrestress = MySetup.MaxDisplayCheckValue;
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }
            else
            {
                if (!llInfo.Detailing.CheckMinDuctDistanceCheckValue())
                {
                    INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinDuctDistanceECEN).GUID).GetNonConformity();
                    llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
                }
            }
        }

        /// <summary>
        /// The slab type is copied onto Detailing before dispatch, so it is recorded even if no
        /// branch matches. Corner and Edge_equal_2L run the wall-style checks.
        /// SingleSpan_equal_4m_2span runs the longitudinal reinforcement detailing. NotApplicable
        /// and Edge_equal_1_5L run the general CheckDetailing. With no default case, any other
        /// value runs no check.
        /// </summary>
        private void CheckBySlabType(DetailingContext llInfo)
        {
            llInfo.Detailing.TwoWaySlabType = llInfo.Member.TwoWaySlabType;
            switch (llInfo.Member.TwoWaySlabType)
            {
                case TwoWaySlabType.Corner:
                case TwoWaySlabType.Edge_equal_2L:
                    {
                        CheckTwoWaySlabDetailing(llInfo);
                        break;
                    }
                case TwoWaySlabType.SingleSpan_equal_4m_2span:
                    {
                        CheckLongReinforcementDetailing(llInfo);
                        break;
                    }
                case TwoWaySlabType.NotApplicable:
                case TwoWaySlabType.Edge_equal_1_5L:
                    {
                        CheckDetailing(llInfo);
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs five checks in a fixed order. Each one guards itself with its own Flags2 bit, so
        /// any subset may actually run.
        /// </summary>
        private void CheckTwoWaySlabDetailing(DetailingContext llInfo)
        {
            CheckMinWallLongReinfPercentage(llInfo);
            CheckMaxWallLongReinfPercentage(llInfo);
            CheckLongReinfDistance(llInfo);
            CheckMaxVertLongReinfDistance(llInfo);
            CheckMaxHorLongReinfDistance(llInfo);
        }

        private void CheckMinWallLongReinfPercentage(DetailingContext llInfo)
        {
            if (!llInfo.Flags2.HasFlag(DetailingType.MinLongReinfPercentageWall))
                return;

            // On this path the square-column check runs from here; CheckDetailing2 runs it on the
            // other path.
            CheckSquareColumnLess256(llInfo);

            // The setup derives the minimum ratio from the concrete area ac, the design axial
            // force N and fyd. A null result means no requirement applies.
            double? minRatio = MySetup.NA_9_6_2_1_MinVertReinfPercWall(llInfo.Detailing.ac,
                                                                    llInfo.Detailing.Fd.N,
                                                                    llInfo.Detailing.fyd);
            if (minRatio == null)
                return;

            if (!llInfo.Detailing.type.HasFlag(DetailingType.MinLongReinfPercentageWall))
                llInfo.Detailing.type |= DetailingType.MinLongReinfPercentageWall;
            llInfo.Detailing.MinLongReinfPercentageCheck = minRatio.Value;
            BarSettings barSettings = new BarSettings(ReinforcementAttribute.Longitudinal);
            var reinf = llInfo.Section.Selection<IReinforcementComponent>(barSettings);
            // The measured ratio is the total longitudinal bar area over ac. Example: 800 over
            // 100000 gives 0.008.
            llInfo.Detailing.MinLongReinfPercentage = reinf.GetArea() / llInfo.Detailing.ac;
            if (!llInfo.Detailing.CheckMinLongReinfPercentageCheckValue())
            {
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinVertLongReinfPercentageWallECEN).GUID).GetNonConformity();

                // plain concrete has different requirements
                if (llInfo.Detailing.PlainConcrete)
                    nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageReinforcedCssECEN).GUID).GetNonConformity();

                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }
        }

        /// <summary>
        /// Guards on the MaxLongReinfPercentageAreaBeam bit. The limit is the fixed Value2 from
        /// setup, used only when Value1 enables it. The measured ratio is the same longitudinal
        /// area over ac used by the minimum check.
        /// </summary>
        private void CheckMaxWallLongReinfPercentage(DetailingContext llInfo)
        {
            if (!llInfo.Flags2.HasFlag(DetailingType.MaxLongReinfPercentageAreaBeam))
                return;

            var maxRatioVert = MySetup.MaxVertReinfPercWall;
            if (!maxRatioVert.Value1)
                return;

            if (!llInfo.Detailing.type.HasFlag(DetailingType.MaxLongReinfPercentageAreaBeam))
                llInfo.Detailing.type |= DetailingType.MaxLongReinfPercentageAreaBeam;
            llInfo.Detailing.MaxLongReinfPercentageCheck = maxRatioVert.Value2;

            BarSettings barSettings = new BarSettings(ReinforcementAttribute.Longitudinal);
            var reinf = llInfo.Section.Selection<IReinforcementComponent>(barSettings);
            llInfo.Detailing.MaxLongReinfPercentage = reinf.GetArea() / llInfo.Detailing.ac;

            if (!llInfo.Detailing.CheckMaxLongReinfPercentageCheckValue())
            {
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxVertLongReinfPercentageWallECEN).GUID).GetNonConformity();

                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }
        }

        /// <summary>
        /// Only the minimum-distance result of GetMinMaxBarDistance is used here. If that result or
        /// its bar is null, the check is skipped before anything is recorded.
        /// </summary>
        private void CheckLongReinfDistance(DetailingContext llInfo)
        {
            if (!llInfo.Flags2.HasFlag(DetailingType.MinLongReinfDistanceBeam))
                return;

            llInfo.Section.GetMinMaxBarDistance<IReinforcementComponent>(llInfo.Member.MemberType, llInfo.CrossSection.ShapeType, ReinforcementAttribute.Longitudinal,
                out BarDistances mind_cost, out BarDistances maxd);
            if (mind_cost == null || mind_cost.Bar == null)
                return;

            int layerNum = 1;// one layer in case of wall... vertical reinf in 2 layers is only for hori reinf

            // The required clear spacing comes from the diameter of the bar at the minimum
            // distance, the largest stone diameter and the layer count.
            double? minLongDist = MySetup.NA_8_2_2_MinLongReinfDist(mind_cost.Bar.Diameter, llInfo.Section.GetMaxStoneDiameter(), layerNum);

            if (minLongDist == null)
                return;

            if (!llInfo.Detailing.type.HasFlag(DetailingType.MinLongReinfDistanceBeam))
                llInfo.Detailing.type |= DetailingType.MinLongReinfDistanceBeam;
            llInfo.Detailing.MinLongReinfDistanceCheck = minLongDist.Value;
            // An infinite minimum distance means no spacing was measured. The method returns after
            // the bit and the required limit are stored, so MinLongReinfDistance keeps whatever
            // value it already held.
            if (double.IsInfinity(mind_cost.MinDistance))
                return;
            llInfo.Detailing.MinLongReinfDistance = mind_cost.MinDistance;

            // A negative spacing is treated as overlap. CheckValue and CheckValueLongReinf are
            // pinned to MaxDisplayCheckValue, and the overlap issue is raised in place of the
            // spacing issue.
            if (llInfo.Detailing.MinLongReinfDistance.IsLesser(0.0))
            {
                llInfo.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
                llInfo.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
                INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
                llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
            }
            else
            {
                // A spacing below the requirement raises the wall-specific vertical longitudinal
                // spacing issue.
                if (!llInfo.Detailing.CheckMinLongReinfDistanceCheckValue())
                {
                    INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinVertLongReinfDistanceWallECEN).GUID).GetNonConformity();
                    llInfo.Detailing.NonConformityInSection.AddNonConformity(nc);
                }
            }
        }
    }
}
