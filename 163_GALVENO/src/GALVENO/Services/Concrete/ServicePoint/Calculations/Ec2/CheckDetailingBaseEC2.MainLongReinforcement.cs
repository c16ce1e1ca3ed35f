/*
 * Runs four detailing checks on the main longitudinal bars of one section for one combination:
 * minimum reinforcement ratio, maximum reinforcement ratio, minimum clear bar distance and maximum
 * bar distance. Each check runs only when its flag is present in combination.Flags2. Once a check
 * applies, it sets its bit in Detailing.type and writes the computed value and the annex limit
 * into combination.Detailing. It adds a nonconformity to the section when the matching Detailing
 * check method fails. Limits come from the MySetup national-annex methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using CI.Deprecated.RegulativeData.Concrete;
using CI.Diagnostics;
using CI.Extension;
using CI.Geometry;
using GALVENO.Services.CheckCssModel;
using GALVENO.Services.Concrete.Xml.Reader;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.MemberData.Concrete;
using CI.RunService;
using GALVENO.ServiceTypes;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Userr.Concrete.Ec2;
using GALVENO.Services.NonConformity.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
	{
		
		/// <summary>
		/// Computes the main-bar ratio as the bar area divided by act. The act value is the larger
		/// concrete area of component kind 1 on either side of a horizontal line through the
		/// tension centroid. The ratio is compared with the annex minimum, adjusted per annex.
		/// </summary>
		private void CheckMainLongReinforcementMin(DetailingContext combination)
		{
			if ((combination.Flags2 & DetailingType.MinMainLongReinfPercSlab) == DetailingType.None)
			{
				return;
			}
			// This runs before the MinMainReinfPercSlab setup gate, so the data calculation still
			// happens when the check itself is switched off in setup.
			this.MinLongReinfPercSlabDataCalculation(combination);
			if (!MySetup.MinMainReinfPercSlab)
			{
				return;
			}
			if ((combination.Detailing.type & DetailingType.MinMainLongReinfPercSlab) == DetailingType.None)
			{
				combination.Detailing.type |= DetailingType.MinMainLongReinfPercSlab;
			}
			// With no components of kind 2 the check stops with the no-longitudinal-reinforcement
			// issue, but the type bit set above stays set.
			if (combination.Section.ComponentCount(2) == 0)
			{
				INonConformity nonConformityIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoLongitudinalReinforcementECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue);
				return;
			}
			// Whether any tendon is a strand is passed to the annex minimum, so sections with
			// strands can get a different limit.
			bool includeStrands = combination.Section.Items.OfType<ITendonComponent>().Any((ITendonComponent m) => m.FunctionType == TendonType.Strand);
			double? minPercentage = MySetup.NA_9_2_1_1_1_MinLongReinfPercBeam(combination.Detailing.fctm, combination.Detailing.fyk, MyProjectDataConcrete.CodeEN1992_2, includeStrands);
			if (!minPercentage.HasValue)
			{
				return;
			}
			BarSettings barSettings = new BarSettings(ComponentLoading.SingleComponent, combination.Detailing.Plane);
			barSettings.Type = ReinforcementAttribute.MainLongBar;
			double area = combination.Section.Selection<IReinforcementComponent>(barSettings).GetArea();
			ISectModelCalcChar cssModelCharact = null;
			ICSSCharsSettings settings = null;
			PlaneDeformation planeDeformation = combination.Detailing.Plane;
			// With no main bars found under the detailing plane, a cracking-force calculation
			// supplies a new strain plane. The area then comes from the section characteristics
			// loaded with that plane, so the ratio is not zero by construction.
			if (area.IsZero(0.000000001))
			{
				IConcreteMemberDataEc2 memberData = combination.MyGeomCalcParam.MemberData as IConcreteMemberDataEc2;
				IHistoryComponentInitial historyAtTime = InitialCalculations.GetInitialStateCheckTime(combination.MyGeomCalcParam.ReinfSection, combination.MyGeomCalcParam.InternalForces, combination.InternalForce, combination.MyGeomCalcParam.CheckTime, combination.MyGeomCalcParam.ResultProvider, combination.MyGeomCalcParam.SectionExtreme);
				MatDiagramConcreteParam settingsMD = new MatDiagramConcreteParam(memberData, combination.MyGeomCalcParam.DesignMemberTimeAxisIndex, combination.MyGeomCalcParam.CheckTime, combination.MyGeomCalcParam.Section, historyAtTime, combination.MyGeomCalcParam.InternalForces, 0.0, 0.0, TypeOfAnchorageZoneData.None);
				IReinforcedSectModel reinforcedSectModel = ModelFactory.GetModel(ReinfSectModelType.Standard, combination.MyGeomCalcParam.ReinfSection, settingsMD, false);
				ResStateOfCrossSectionOneCombi resState = new ResStateOfCrossSectionOneCombi(CalculationType.ZeroCrossingStrainEc2, combination.InternalForce, 2419200.0, -1, -1, "");
				StateOfCrackCrossSection stateOfCrackCrossSection = CrossSectionStateCalculatorBase.CalculationOfCrackingForces(reinforcedSectModel, combination.Detailing.Fd, resState, MySetup, IntDiagCheckMethodFlags.NonIncreasedCapacity);
				planeDeformation = resState.Plane;
				CSSCharsSettings cssCharsSettings = new CSSCharsSettings(2);
				cssCharsSettings.SetLoadingParameters(ComponentLoading.Loaded, planeDeformation);
				cssModelCharact = CssCharsCalculator.GetCssModelCharact(combination.Section, cssCharsSettings, false);
				area = cssModelCharact.A;
			}
			else
			{
				// With bars present, the detailing plane is kept and the characteristics are only
				// used for the centroid height Cgz.
				settings = new CSSCharsSettings(6);
				settings.SetLoadingParameters(ComponentLoading.SingleComponent, combination.Detailing.Plane);
				cssModelCharact = CssCharsCalculator.GetCssModelCharact(combination.Section, settings, false);
			}
			// The split line defaults to the centroid height. It moves to the tension resultant
			// eccentricity when that resultant has a normal force beyond 1e-9.
			Point zoneSymmCentre = new Point(0.0, cssModelCharact.Cgz);
			InternalForce tensionResultant = CssModelOperations.GetTensionResultant(combination.Section, planeDeformation, new PlaneDeformation(), null);
			if (!tensionResultant.N.IsZero(0.000000001))
			{
				zoneSymmCentre.Y = tensionResultant.EccZ;
			}
			// The zone above the split line is taken along direction (0,1), from the split height
			// to positive infinity. The zone below is taken next.
			ZoneSettings settings2 = new ZoneSettings(new IdaComPoint2D(0.0, 1.0), ZoneType.PlasticCentre, zoneSymmCentre.Y, double.PositiveInfinity);
			double act = CssCharsCalculator.GetCssModelCharactZone(combination.Section, 1, settings2, EModulusType.Ecm).A;
			settings2 = new ZoneSettings(new IdaComPoint2D(0.0, 1.0), ZoneType.PlasticCentre, double.NegativeInfinity, zoneSymmCentre.Y);
			// act keeps the larger of the two zone areas; for example, zones of 0.12 and 0.08 give
			// act = 0.12.
			act = Math.Max(CssCharsCalculator.GetCssModelCharactZone(combination.Section, 1, settings2, EModulusType.Ecm).A, act);
			// When both zones are practically empty (below 1e-6), the detailing area ac is used
			// instead, which avoids dividing by zero.
			if (act.IsZero(0.000001))
			{
				act = combination.Detailing.ac;
			}
			combination.Detailing.act = act;
			// Example: a bar area of 0.0006 with act = 0.12 gives a ratio of 0.005, compared with
			// the stored minimum.
			combination.Detailing.MinLongReinfPercentage = area / act;
			combination.Detailing.MinLongReinfPercentageCheck = minPercentage.Value;
			// Under the EN1992_1_2_TR_2007 annex a NaN minimum is replaced by a capacity-based
			// limit. That limit is the ultimate moment My divided by z times fyk, which gives a
			// bar area, divided by act. It stays NaN when no ultimate force Fu is found.
			if (MySetup.AnnexCode == NationalAnnexCode.EN1992_1_2_TR_2007)
			{
				if (double.IsNaN(minPercentage.Value))
				{
					IConcreteMemberDataEc2 memberData2 = combination.MyGeomCalcParam.MemberData as IConcreteMemberDataEc2;
					IHistoryComponentInitial historyAtTime2 = InitialCalculations.GetInitialStateCheckTime(combination.MyGeomCalcParam.ReinfSection, combination.MyGeomCalcParam.InternalForces, combination.InternalForce, combination.MyGeomCalcParam.CheckTime, combination.MyGeomCalcParam.ResultProvider, combination.MyGeomCalcParam.SectionExtreme);
					MatDiagramConcreteParam settingsMD2 = new MatDiagramConcreteParam(memberData2, combination.MyGeomCalcParam.DesignMemberTimeAxisIndex, combination.MyGeomCalcParam.CheckTime, combination.MyGeomCalcParam.Section, historyAtTime2, combination.MyGeomCalcParam.InternalForces, 0.0, 0.0, TypeOfAnchorageZoneData.None);
					IReinforcedSectModel reinforcedSectModel2 = ModelFactory.GetModel(ReinfSectModelType.MenoidOfTheComponentThatOrigined, combination.MyGeomCalcParam.ReinfSection, settingsMD2, false);
					InternalForce internalForce;
					InternalForce internalForce2;
					CalculationEC2.CheckedInternalForces(combination.MyGeomCalcParam.InternalForces, combination.MyGeomCalcParam.MemberData, combination.InternalForce, combination.MyGeomCalcParam.CheckTime, out internalForce, out internalForce2);
					ResULSDiagramCapacityOneCombiEC2 resOneCombi = new ResULSDiagramCapacityOneCombiEC2(combination.MyGeomCalcParam.AllowFindOnly2D, CombinationType.StressCheck, MyProjectDataConcrete.CodeType, IntDiagCheckMethodFlags.NonIncreasedCapacity, null);
					Evaluations.CalculateAndEvaluateInteractionDiagram(reinforcedSectModel2, internalForce2, MySetup, resOneCombi, false);
					if (resOneCombi.Fu != null)
					{
						double val = resOneCombi.Fu.My / (combination.Detailing.z * combination.Detailing.fyk);
						combination.Detailing.MinLongReinfPercentageCheck = (val / act);
					}
				}
			}
			// Loaded characteristics under the final plane check whether any part of the section
			// is actually engaged.
			settings = new CSSCharsSettings(1);
			settings.SetLoadingParameters(ComponentLoading.Loaded, planeDeformation);
			ISectModelCalcChar cssModelCharact3 = CssCharsCalculator.GetCssModelCharact(combination.Section, settings, false);
			// The XOR clears the bit only because it was set earlier in this method. With a zero
			// plane or zero loaded area, the ratio becomes NaN and the final comparison is
			// skipped.
			if (combination.Detailing.Plane.IsZero || cssModelCharact3.A.IsZero(0.000000001))
			{
				combination.Detailing.type ^= DetailingType.MinMainLongReinfPercSlab;
				combination.Detailing.MinLongReinfPercentage = double.NaN;
			}
			// The EN_UK_NA_12 annex runs a further minimum check before the result is evaluated.
			if (MySetup.AnnexCode == NationalAnnexCode.EN_UK_NA_12)
			{
				this.CheckMinLongReinforcement2(combination);
			}
			// Only the bit as it stands at this point decides whether the ratio is compared, so
			// the clearing above suppresses the nonconformity.
			if ((combination.Detailing.type & DetailingType.MinMainLongReinfPercSlab) != DetailingType.None)
			{
				if (!combination.Detailing.CheckMinLongReinfPercentageCheckValue())
				{
					INonConformity nonConformityIssue2 = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinMainLongReinfPercentageSlabECEN).GUID).GetNonConformity();
					// Plain-concrete sections report a different issue for the same failed
					// comparison.
					if (combination.Detailing.PlainConcrete)
					{
						nonConformityIssue2 = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageReinforcedCssECEN).GUID).GetNonConformity();
					}
					combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue2);
				}
			}
		}

		
		/// <summary>
		/// Compares the area of all main longitudinal bars, selected without a loading plane,
		/// divided by ac against the annex maximum. If the annex gives no value, the comparison
		/// still runs against whatever MaxLongReinfPercentageCheck already holds.
		/// </summary>
		private void CheckMainLongReinforcementMax(DetailingContext combination)
		{
			if ((combination.Flags2 & DetailingType.MaxMainLongReinfPercSlab) == DetailingType.None)
			{
				return;
			}
			if (!MySetup.MaxMainReinfPercSlab)
			{
				return;
			}
			if ((combination.Detailing.type & DetailingType.MaxMainLongReinfPercSlab) == DetailingType.None)
			{
				combination.Detailing.type |= DetailingType.MaxMainLongReinfPercSlab;
			}
			double? maxPercentage = MySetup.NA_9_2_1_1_3_MaxLongReinfPercBeam(MyProjectDataConcrete.CodeEN1992_2);
			if (maxPercentage.HasValue)
			{
				combination.Detailing.MaxLongReinfPercentageCheck = maxPercentage.Value;
			}
			BarSettings barSettings = new BarSettings(ReinforcementAttribute.MainLongBar);
			IEnumerable<IReinforcementComponent> components = combination.Section.Selection<IReinforcementComponent>(barSettings);
			// Example: 0.004 of bar area over ac = 0.1 gives 0.04.
			combination.Detailing.MaxLongReinfPercentage = components.GetArea() / combination.Detailing.ac;
			if (!combination.Detailing.CheckMaxLongReinfPercentageCheckValue())
			{
				INonConformity nonConformityIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxMainLongReinfPercentageSlabECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue);
			}
		}
		
		/// <summary>
		/// Finds the smallest distance between main longitudinal bars and compares it with the
		/// annex minimum. That minimum is based on the bar diameter, the largest aggregate size and
		/// one added bar.
		/// </summary>
		private void CheckMinLongReinforcementBarDistance(DetailingContext combination)
		{
			if ((combination.Flags2 & DetailingType.MinMainLongReinfDistSlab) == DetailingType.None)
			{
				return;
			}
			BarDistances barDist;
			BarDistances barDistances;
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(combination.Section, ((IConcreteMemberData)combination.MemberData).MemberType, combination.MyGeomCalcCss.ShapeType, ReinforcementAttribute.MainLongBar, out barDist, out barDistances);
			// Without a measured pair or bar the check is skipped entirely, and no type bit is
			// set.
			if (barDist == null || barDist.Bar == null)
			{
				return;
			}
			int numBarsAdded = 1;
			// The diameter used is that of the bar reported with the minimum distance.
			double? minDistance = MySetup.NA_8_2_2_MinLongReinfDist(barDist.Bar.Diameter, CssModelMaterialOperationsEC2.GetMaxStoneDiameter(combination.Section), numBarsAdded);
			if (!minDistance.HasValue)
			{
				return;
			}
			double value = minDistance.Value;
			if ((combination.Detailing.type & DetailingType.MinMainLongReinfDistSlab) == DetailingType.None)
			{
				combination.Detailing.type |= DetailingType.MinMainLongReinfDistSlab;
			}
			combination.Detailing.MinLongReinfDistanceCheck = value;
			// An infinite distance leaves the limit stored and the bit set, but records no
			// measured distance and raises no issue.
			if (double.IsInfinity(barDist.MinDistance))
			{
				return;
			}
			combination.Detailing.MinLongReinfDistance = barDist.MinDistance;
			// A negative distance means bars overlap. Both check values are set to the display
			// maximum and the overlap issue replaces the distance check.
			if (combination.Detailing.MinLongReinfDistance.IsLesser(0.0, 1E-10))
			{
				combination.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
				combination.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
				INonConformity nonConformityIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue);
				return;
			}
			if (!combination.Detailing.CheckMinLongReinfDistanceCheckValue())
			{
				INonConformity nonConformityIssue2 = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinMainLongReinfDistanceSlabECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue2);
			}
		}

		
		/// <summary>
		/// Compares the largest distance between main longitudinal bars with an annex maximum that
		/// depends on the section depth measured along direction (0,1).
		/// </summary>
		private void CheckMaxLongReinforcementBarDistance(DetailingContext combination)
		{
			if ((combination.Flags2 & DetailingType.MaxMainLongReinfDistSlab) == DetailingType.None)
			{
				return;
			}
			IdaComPoint2D zoneSymmCentre = new IdaComPoint2D(0.0, 1.0);
			double? maxDistance = MySetup.NA_9_3_1_1_3_MaxMainReinfDistSlab(CssModelOperations.GetCssDepth(combination.Section, zoneSymmCentre), MyProjectDataConcrete.CodeEN1992_2);
			if (!maxDistance.HasValue)
			{
				return;
			}
			if ((combination.Detailing.type & DetailingType.MaxMainLongReinfDistSlab) == DetailingType.None)
			{
				combination.Detailing.type |= DetailingType.MaxMainLongReinfDistSlab;
			}
			// The limit is stored before the distances are measured, so it is reported even when
			// no distance can be found.
			combination.Detailing.MaxLongReinfDistanceCheck = maxDistance.Value;
			BarDistances barDist;
			BarDistances barDistances;
			CssModelReinforcementOperations.GetMinMaxBarDistance<IReinforcementComponent>(combination.Section, ((IConcreteMemberData)combination.MemberData).MemberType, combination.MyGeomCalcCss.ShapeType, ReinforcementAttribute.MainLongBar, out barDist, out barDistances);
			// An infinite maximum distance ends the check without a measured value or an issue.
			if (double.IsInfinity(barDistances.MaxDistance))
			{
				return;
			}
			combination.Detailing.MaxLongReinfDistance = barDistances.MaxDistance;
			// As in the minimum check, a negative distance is treated as overlapping bars, with
			// the display maximum and the overlap issue.
			if (combination.Detailing.MaxLongReinfDistance.IsLesser(0.0, 1E-10))
			{
				combination.Detailing.CheckValue = MySetup.MaxDisplayCheckValue;
				combination.Detailing.CheckValueLongReinf = MySetup.MaxDisplayCheckValue;
				INonConformity nonConformityIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingLongReinfOverlapECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue);
				return;
			}
			if (!combination.Detailing.CheckMaxLongReinfDistanceCheckValue())
			{
				INonConformity nonConformityIssue2 = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxMainLongReinfDistanceSlabECEN).GUID).GetNonConformity();
				combination.Detailing.NonConformityInSection.AddNonConformity(nonConformityIssue2);
			}
		}
	}
}
