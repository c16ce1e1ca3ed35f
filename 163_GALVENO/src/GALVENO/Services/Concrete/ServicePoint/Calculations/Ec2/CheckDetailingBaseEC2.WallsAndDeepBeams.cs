/*
 * Runs Eurocode 2 detailing checks on a section's reinforcement. Each check reads a limit from the
 * setup, measures the section's bars, stores both on context.Detailing and adds a non-conformity
 * when the limit is broken. A check runs only if its bit is set in context.Flags2 and the setup
 * returns a limit; a null or disabled limit skips it, and only a check that passes both gates sets
 * its DetailingType bit on the result. From GetMinMaxBarDistance, an infinite distance means
 * nothing was measured and a negative one is reported as overlapping bars, which pushes the
 * displayed check values to MaxDisplayCheckValue. CheckLongReinforcementDetailing and
 * CheckDetailing fix the order in which the checks run, and all of them mutate the same
 * DetailingContext.
 */
using System.Collections.Generic;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.Math;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Cutting;
using GALVENO.Services.Concrete.SectionModel.ReinforcementCreation;
using GALVENO.Services.Concrete.SectionModel.SectionShapes;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Extension;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2 {
		/// <summary>
		/// The limit is derived from the section depth along direction (0, 1). The measured value
		/// is the MaxDistance of the second out result of a ULS pass, and
		/// CheckMaxLongReinfDistanceCheckValue compares it with MaxLongReinfDistanceCheck.
		/// </summary>
		private void CheckMaxVertLongReinfDistance(CheckDetailingBaseEC2.DetailingContext context)
		{
			// Skips silently when this check was not requested, leaving the detailing result
			// untouched.
			if ((context.Flags2 & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined) return;

			double cssDepth = CssModelOperations.GetCssDepth(context.Section, new IdaComPoint2D(0, 1));
			double? maxVertReinfDistWall = MySetup.NA_9_6_2_3_MaxVertReinfDistWall(cssDepth);
			if (!maxVertReinfDistWall.HasValue) return;

			if ((context.Detailing.type & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined)
				context.Detailing.type |= DetailingType.LongitudinalMaxDist;
			context.Detailing.MaxLongReinfDistanceCheck = maxVertReinfDistWall.Value;

			BarDistances barDistancesMaxLong;
			BarDistances barDistancesMaxTrans;
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section,
				((IConcreteMemberData)context.MemberData).MemberType, 
				context.SectionShape.ShapeType,
				ReinforcementAttribute.ULS,
				out barDistancesMaxLong, out barDistancesMaxTrans);

			// An infinite distance means no spacing was measured, so the limit stays stored but no
			// measured value or non-conformity is recorded.
			if (double.IsInfinity(barDistancesMaxTrans.MaxDistance)) return;
			context.Detailing.MaxLongReinfDistance = barDistancesMaxTrans.MaxDistance;
			// A negative distance is treated as overlapping bars: the check values are forced to
			// the display maximum and the spacing comparison is not made, so only the overlap
			// issue is reported.
			if (context.Detailing.MaxLongReinfDistance.IsLesser(0d))
			{
				context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
				context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
				INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
				context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
			}
			else if (!context.Detailing.CheckMaxLongReinfDistanceCheckValue())
			{
				INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxVertLongReinfDistanceWallECEN).GUID).GetNonConformity();
				context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
			}
		}

		/// <summary>
		/// Works like the vertical check, but the limit depends only on whether the EN 1992-2 code
		/// is selected, bars are taken with the Transverse attribute, and results go to the
		/// MaxTransLongReinfDistance fields.
		/// </summary>
		private void CheckMaxHorLongReinfDistance(CheckDetailingBaseEC2.DetailingContext context)
		{
			if ((context.Flags2 & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined) return;

			double? maxHorReinfDistWall = MySetup.NA_9_6_3_2_MaxHorReinfDistWall(MyProjectDataConcrete.CodeEN1992_2);
			if (!maxHorReinfDistWall.HasValue) return;

			if ((context.Detailing.type & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined)
				context.Detailing.type |= DetailingType.LongitudinalMaxDist;
			context.Detailing.MaxTransLongReinfDistanceCheck = maxHorReinfDistWall.Value;

			BarDistances barDistancesMaxLong;
			BarDistances barDistancesMaxTrans;
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section,
				((IConcreteMemberData)context.MemberData).MemberType,
				context.SectionShape.ShapeType,
				ReinforcementAttribute.Transverse,
				out barDistancesMaxLong, out barDistancesMaxTrans);

			if (double.IsInfinity(barDistancesMaxTrans.MaxDistance)) return;
			context.Detailing.MaxTransLongReinfDistance = barDistancesMaxTrans.MaxDistance;
			if (context.Detailing.MaxTransLongReinfDistance.IsLesser(0d))
			{
				context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
				context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
				INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
				context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
			}
			else if (!context.Detailing.CheckMaxTransLongReinfDistanceCheckValue())
			{
				INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxHorLongReinfDistanceWallECEN).GUID).GetNonConformity();
				context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
			}
		}

		/// <summary>
		/// Runs the three longitudinal checks in sequence; each has its own Flags2 gate, so any of
		/// them may do nothing.
		/// </summary>
		private void CheckLongReinforcementDetailing(CheckDetailingBaseEC2.DetailingContext context)
		{
			CheckMinLongReinfPercentage2(context);
			CheckMinLongReinfDistance(context);
			CheckMaxLongReinfDistanceDeepBeam(context);
		}

		/// <summary>
		/// The reinforcement ratio is the total area of ULS bars divided by the concrete area ac,
		/// compared against a limit that itself depends on ac.
		/// </summary>
		private void CheckMinLongReinfPercentage2(CheckDetailingBaseEC2.DetailingContext context)
		{
			if ((context.Flags2 & DetailingType.LongitudinalMinPercentage) == DetailingType.Undefined) return;
			// This must run first, because ac is both the input to the limit and the divisor of
			// the ratio below.
			CalculateConcreteArea(context);
			double? minLongBarPercentageDeepBeam = MySetup.NA_9_7_1_MinReinfPercDeepBeam(
				context.Detailing.ac, MyProjectDataConcrete.CodeEN1992_2);
			if (!minLongBarPercentageDeepBeam.HasValue) return;

			if ((context.Detailing.type & DetailingType.LongitudinalMinPercentage) == DetailingType.Undefined)
				context.Detailing.type |= DetailingType.LongitudinalMinPercentage;

			context.Detailing.MinLongReinfPercentageCheck = minLongBarPercentageDeepBeam.Value;
			// One limit serves both directions, so both check fields hold the same value.
			context.Detailing.MinTransLongReinfPercentageCheck = minLongBarPercentageDeepBeam.Value;

			BarSettings longitudinalBarSettings = new BarSettings(ReinforcementAttribute.ULS);
			IEnumerable<IReinforcementComponent> longitudinalULSReinf = CssModelReinforcementOperations.Selection<IReinforcementComponent>(context.Section, longitudinalBarSettings);
			// The same ratio is stored as both the minimum and the maximum percentage; for example
			// 2000 of bar area over an ac of 400000 gives 0.005 in both fields.
			context.Detailing.MaxLongReinfPercentage = context.Detailing.MinLongReinfPercentage =
				CssModelReinforcementOperations.GetArea<IReinforcementComponent>(longitudinalULSReinf) / context.Detailing.ac;
			// Only under the CZ national annex does an extra check run, before the comparison
			// below.
			if (MySetup.AnnexCode == NationalAnnexCode.CZ_NA)
				CheckMinLongReinforcement2(context);

			if (!context.Detailing.CheckMinLongReinfPercentageCheckValue())
			{
				INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageDeepBeamECEN).GUID).GetNonConformity();
				// For plain concrete the deep-beam issue is replaced by the reinforced-section
				// issue, so only one of the two is ever added.
				if (context.Detailing.PlainConcrete)
					nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageReinforcedCssECEN).GUID).GetNonConformity();
				context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
			}
		}

		/// <summary>
		/// Checks the smallest clear spacing, first for ULS bars and then for Transverse bars,
		/// against one limit derived from bar size and aggregate size.
		/// </summary>
		private void CheckMinLongReinfDistance(CheckDetailingBaseEC2.DetailingContext context)
		{
			if ((context.Flags2 & DetailingType.LongitudinalMinDist) == DetailingType.Undefined) return;

			BarDistances barDistancesMaxLong;
			BarDistances barDistancesMaxTrans;
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section, 
				((IConcreteMemberData)context.MemberData).MemberType,
				context.SectionShape.ShapeType,
				ReinforcementAttribute.ULS,
			    out barDistancesMaxLong, out barDistancesMaxTrans);

			// The limit needs a bar diameter, so with no measured bar the whole check, including
			// the transverse pass, is skipped.
			if ((barDistancesMaxLong == null) || (barDistancesMaxLong.Bar == null)) return;
			int cmin = 1; // EN1992-1-1,8.2(2)
			// The limit combines the diameter of the bar found by the ULS pass, the section's
			// largest stone diameter and cmin.
			double? minLongReinfDistCalculated = MySetup.NA_8_2_2_MinLongReinfDist(barDistancesMaxLong.Bar.Diameter, CssModelMaterialOperationsEC2.GetMaxStoneDiameter(context.Section), cmin);
			if (!minLongReinfDistCalculated.HasValue) return;

			double minLongReinfDist = minLongReinfDistCalculated.Value;
			if ((context.Detailing.type & DetailingType.LongitudinalMinDist) == DetailingType.Undefined)
				context.Detailing.type |= DetailingType.LongitudinalMinDist;
			context.Detailing.MinLongReinfDistanceCheck = minLongReinfDist;
			context.Detailing.MinTransLongReinfDistanceCheck = minLongReinfDist;

			if (!double.IsInfinity(barDistancesMaxLong.MinDistance))
			{
				context.Detailing.MinLongReinfDistance = barDistancesMaxLong.MinDistance;
				if (context.Detailing.MinLongReinfDistance.IsLesser(0d))
				{
					context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
					context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
					// Returning here skips the transverse pass, so an overlap in the ULS bars is
					// reported once and no transverse spacing is recorded.
					return;
				}
				else if (!context.Detailing.CheckMinLongReinfDistanceCheckValue())
				{
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfDistanceDeepBeamECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
			}

			// The second pass reuses the out variables; its MinDistance is again read from the
			// first out result, now for Transverse bars.
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section,
				((IConcreteMemberData)context.MemberData).MemberType,
				context.SectionShape.ShapeType,
				ReinforcementAttribute.Transverse,
			    out barDistancesMaxLong, out barDistancesMaxTrans);

			if (!double.IsInfinity(barDistancesMaxLong.MinDistance))
			{
				context.Detailing.MinTransLongReinfDistance = barDistancesMaxLong.MinDistance;
				// As in the ULS pass, a negative spacing counts as overlap and replaces the
				// spacing comparison.
				if (context.Detailing.MinTransLongReinfDistance.IsLesser(0d))
				{
					context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
					context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
				else if (!context.Detailing.CheckMinTransLongReinfDistanceCheckValue())
				{
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinTransLongReinfDistanceDeepBeamECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
			}
		}

		/// <summary>
		/// The deep-beam limit comes from a setup pair: Value1 switches the check on and Value2 is
		/// the distance used for both directions.
		/// </summary>
		private void CheckMaxLongReinfDistanceDeepBeam(CheckDetailingBaseEC2.DetailingContext context)
		{
			if ((context.Flags2 & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined) return;
			var maxReinfDistDeepBeamSettings = MySetup.MaxReinfDistDeepBeam;
			// With the switch off, nothing is written, not even the DetailingType bit.
			if (!maxReinfDistDeepBeamSettings.Value1) return;

			if ((context.Detailing.type & DetailingType.LongitudinalMaxDist) == DetailingType.Undefined)
				context.Detailing.type |= DetailingType.LongitudinalMaxDist;

			double maxReinfDist = maxReinfDistDeepBeamSettings.Value2;
			context.Detailing.MaxLongReinfDistanceCheck = maxReinfDist;
			context.Detailing.MaxTransLongReinfDistanceCheck = maxReinfDist;

			BarDistances barDistancesMaxLong;
			BarDistances barDistancesMaxTrans;
			// The ULS pass reads MaxDistance from the second out result and stores it as the
			// longitudinal spacing.
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section,
				((IConcreteMemberData)context.MemberData).MemberType,
				context.SectionShape.ShapeType,
				ReinforcementAttribute.ULS,
			    out barDistancesMaxLong, out barDistancesMaxTrans);

			if (!double.IsInfinity(barDistancesMaxTrans.MaxDistance))
			{
				context.Detailing.MaxLongReinfDistance = barDistancesMaxTrans.MaxDistance;
				if (context.Detailing.MaxLongReinfDistance.IsLesser(0d))
				{
					context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
					context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
					// An overlap in the ULS bars ends the check, so the Transverse pass below is
					// not run.
					return;
				}
				else if (!context.Detailing.CheckMaxLongReinfDistanceCheckValue())
				{
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxLongReinfDistanceDeepBeamECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
			}

			// The Transverse pass fills MaxTransLongReinfDistance and is compared by
			// CheckMaxTransLongReinfDistanceCheckValue against the same Value2 limit.
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(context.Section, 
				((IConcreteMemberData)context.MemberData).MemberType,
				context.SectionShape.ShapeType,
				ReinforcementAttribute.Transverse,
			    out barDistancesMaxLong, out barDistancesMaxTrans);

			if (!double.IsInfinity(barDistancesMaxTrans.MaxDistance))
			{
				context.Detailing.MaxTransLongReinfDistance = barDistancesMaxTrans.MaxDistance;
				if (context.Detailing.MaxTransLongReinfDistance.IsLesser(0d))
				{
					context.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
					context.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
				else if (!context.Detailing.CheckMaxTransLongReinfDistanceCheckValue())
				{
					INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxTransLongReinfDistanceDeepBeamECEN).GUID).GetNonConformity();
					context.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
				}
			}
		}

		/// <summary>
		/// Runs the longitudinal limits first (area minimum and maximum, then bar spacing) and then
		/// the shear checks.
		/// </summary>
		private void CheckDetailing(CheckDetailingBaseEC2.DetailingContext context)
		{
			CheckMainLongReinforcementMin(context);
			CheckMainLongReinforcementMax(context);
			CheckMinLongReinforcementBarDistance(context);
			CheckMaxLongReinforcementBarDistance(context);
			CheckMaxTransLongReinfDistance(context);

			// Shear checks run only when the section holds at least one component with the Shear
			// attribute, so a section without stirrups gets no shear findings at all.
			if (context.Section.ComponentCount(ReinforcementAttribute.Shear) > 0) {
				CheckMinShearReinfPercentage(context);
				CheckMaxShearReinfDistance2(context);
				CheckMaxShearReinfTransDistance(context);
			}
		}
	}
}
