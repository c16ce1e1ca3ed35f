/*
 * Checks EC2 beam detailing limits for one combination and writes the results into
 * context.Detailing. The minimum longitudinal check builds two candidate required areas. One is
 * scaled from the ULS response strains. The other comes from a cracking internal force, iterated
 * to a strain plane on a detailing reinforced-section model, and the smaller governs when that
 * iteration converges. The maximum longitudinal, minimum shear and maximum shear checks return
 * early unless their FePreset flag in context.Flags2 is set and the setup enables a limit. They
 * then mark their DetailingType, store the limit and actual values, and add a non-conformity to
 * the section when the Detailing check method fails.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.PrestressCalculations;
using GALVENO.Services.Concrete.ConcreteSetup;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Concrete.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2.Deformation;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete;
using GALVENO.StructModel.Libraries.Material.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Linq;
using System.Windows;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	/// <summary>
	/// Base class for EC2 ULS detailing checks.
	/// </summary>
	public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
	{
		#region Check detailing
		/// <summary>
		/// Reads no FePreset flag and raises no non-conformity. It only stores the governing
		/// required area in MinLongReinfPercentageCheck and the area AsMin_y in
		/// MinLongReinfPercentage.
		/// </summary>
		private void CheckMinLongReinforcement2(DetailingContext context)
		{
			var check = new
			{
				calculationResult = ResultHelperEC2.GetResponseResult(context.MemberResult, context.combi, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as ResULSResponseOneCombiEC2
			};
			var calcChars = new CSSCharsSettings(2);
			calcChars.SetLoadingParameters(ComponentLoading.NoLoad, check.calculationResult.Plane);
			// Area A of the section characteristics in mode 2, evaluated on the ULS response
			// strain plane with no extra load. It is both the basis of the first candidate and the
			// stored MinLongReinfPercentage.
			var AsMin_y = CssCharsCalculator.GetCssModelCharact(context.Section, calcChars).A;
			double minLongReinfPercentageCheckValue = 0;

			// Reinforcement check points evaluated by ECEN_L2CM1, sorted by ascending strain.
			var lstEps = from cap in CalcStrainStress.GetListOfEps<IResultReinforcementComponent>(check.calculationResult.ComponentResults)
						 where cap is IResultCheckPoint && (cap as IResultCheckPoint).EpsMetod == EpsCalcMetodEC.ECEN_L2CM1
						 orderby (cap as IResultCheckPoint).Eps
						 select cap;

			// LastOrDefault takes the point with the largest strain. It is null when no point uses
			// that method, and the first candidate then stays 0.
			IResultCheckPoint minEpsLongRebar = lstEps.LastOrDefault() as IResultCheckPoint;

			if (minEpsLongRebar != null) // Calculate min.area of longitudinal reinforcement in concrete tension zone
			{
				// Stress utilisation of that bar; e.g. AsMin_y = 0.002 and Stress/LimStress = 0.8
				// give 1.25 × 0.002 × 0.8 = 0.002.
				double valeps = minEpsLongRebar.Stress / minEpsLongRebar.LimStress;
				minLongReinfPercentageCheckValue = 1.25 * AsMin_y * valeps;
			}

			// Mean tensile strength of the concrete at the diagram time, used as the cracking
			// stress for the cracking force built below.
			double temp = (context.MatDiagramParam.StressStrainDiagram.Material as IMatConcreteECEN).Fctm_t(context.MatDiagramParam.Time, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());

            ICSSCharsSettings charsSettings = new CSSCharsSettings(1);
			ISectModelCalcChar sectCharWRebar_y = CssCharsCalculator.GetCssModelCharact(context.Section, charsSettings);
			var mCr = new InternalForce();

			if (((context.Detailing as ResOneCombiBase).Fd.N).IsZero(1e-9))
			{
				IdaComPoint2D directionPointMz = new IdaComPoint2D(1, 0);
				IdaComPoint2D topPointMz = default, bottomPointMz = default;

                CssModelOperations.GetCircumscriptionPoints(context.Section, directionPointMz, ref topPointMz, ref bottomPointMz);

				// A non-negative Mz measures to the bottom circumscription point, a negative Mz to
				// the top one. Math.Sign(0) gives a zero cracking Mz when Mz is zero.
				var iYMz = Math.Abs(sectCharWRebar_y.Iz / ((context.Detailing as ResOneCombiBase).Fd.Mz.IsGreaterOrEqual(0, 1e-10) ? bottomPointMz.X : topPointMz.X));
				mCr.Mz = temp * iYMz * Math.Sign((context.Detailing as ResOneCombiBase).Fd.Mz);

				IdaComPoint2D directionPointMy = new IdaComPoint2D(0, 1);

                // Reuses the Mz point variables: the y-direction extreme points overwrite them,
                // and only their Y coordinates are read.
                CssModelOperations.GetCircumscriptionPoints(context.Section, directionPointMy, ref topPointMz, ref bottomPointMz);

				var iYMy = Math.Abs(sectCharWRebar_y.Iy / ((context.Detailing as ResOneCombiBase).Fd.My.IsGreaterOrEqual(0, 1e-10) ? bottomPointMz.Y : topPointMz.Y));
				mCr.My = temp * iYMy * Math.Sign((context.Detailing as ResOneCombiBase).Fd.My);
			}
			else
			{
				var eccY = (context.Detailing as ResOneCombiBase).Fd.EccY;
				var eccZ = (context.Detailing as ResOneCombiBase).Fd.EccZ;

				var eccYZVector = new Vector(eccY, eccZ);
				// The eccentricity vector sets the bending direction; a zero eccentricity falls
				// back to the local x axis for finding the extreme points.
				var directionPointMzMy = eccYZVector.Length.IsZero() ? new IdaComPoint2D(1, 0) : new IdaComPoint2D(eccY, eccZ);
				IdaComPoint2D topPointMzMy = default, bottomPointMzMy = default;
                CssModelOperations.GetCircumscriptionPoints(context.Section, directionPointMzMy, ref topPointMzMy, ref bottomPointMzMy);

				// Vector.AngleBetween returns degrees, so the angle is converted before rotating
				// the section properties and before Math.Sin and Math.Cos use it.
				var rotationAngle = Mathematics.Conversions.DegreesToRadians(Vector.AngleBetween(new Vector(1, 0), eccYZVector));
				var sectCharWRebarRotated_y = sectCharWRebar_y.GetRotated(rotationAngle);

				var normalizedEccYZVector = new Vector(eccYZVector.X, eccYZVector.Y);
				normalizedEccYZVector.Normalize();

				// Normalizing a zero vector yields NaN components, so that case is replaced by the
				// unit y vector.
				if (double.IsNaN(normalizedEccYZVector.Length))
				{
					normalizedEccYZVector = new Vector(0, 1);
				}
				var bottomYRotated = normalizedEccYZVector * new Vector(bottomPointMzMy.X, bottomPointMzMy.Y);
				var IYRotated = Math.Abs(sectCharWRebarRotated_y.Iz / bottomYRotated);
				// Factor k = e × A × fct / W, which splits the cracking state between an axial
				// part and a bending part below.
				double normalForce_AmpliedByecc = eccYZVector.Length * sectCharWRebarRotated_y.A * temp / IYRotated;
				double normalForceMyMz = 0;
				double Mcr = 0;
				// Compression (N below zero) uses k − 1 and tension uses k + 1. E.g. k = 3 gives N
				// = −fct·A/2 and Mcr = 1.5·fct·W in compression, and N = fct·A/4 and Mcr =
				// 0.75·fct·W in tension.
				if ((context.Detailing as ResOneCombiBase).Fd.N.IsLesser(0, 1e-10))
				{
					normalForceMyMz = -Math.Abs(temp * sectCharWRebarRotated_y.A * (1 / (normalForce_AmpliedByecc - 1)));
					Mcr = temp * IYRotated * (normalForce_AmpliedByecc / (normalForce_AmpliedByecc - 1));
				}
				else
				{
					normalForceMyMz = Math.Abs(temp * sectCharWRebarRotated_y.A * (1 / (normalForce_AmpliedByecc + 1)));
					Mcr = temp * IYRotated * (normalForce_AmpliedByecc / (normalForce_AmpliedByecc + 1));
				}

				mCr.N = normalForceMyMz;
				// The resultant cracking moment is split back into components by the eccentricity
				// angle, each component taking the sign of the matching design moment.
				mCr.My = Math.Abs(Mcr * Math.Sin(rotationAngle)) * Math.Sign((context.Detailing as ResOneCombiBase).Fd.My);
				mCr.Mz = Math.Abs(Mcr * Math.Cos(rotationAngle)) * Math.Sign((context.Detailing as ResOneCombiBase).Fd.Mz);
			}

			var memberData = context.MemberResult.MemberData as IConcreteMemberDataEc2;

			var calcCondition = InitialCalculations.GetInitialStateCheckTime(context.MemberResult.ReinfSection, context.MemberResult.InternalForces, context.combi,
				context.MemberResult.CheckTime, context.MemberResult.ResultProvider, context.MemberResult.SectionExtreme);

			IMatDiagramConcreteParam matDiagramConcreteParam = new MatDiagramConcreteParam(memberData, context.MemberResult.DesignMemberTimeAxisIndex, context.MemberResult.CheckTime,
				context.MemberResult.Section, calcCondition, context.MemberResult.InternalForces, 0, 0, TypeOfAnchorageZoneData.UseStandardZone);

			// A separate detailing reinforced-section model is built at the member's check time,
			// so the cracking force can be iterated to its own strain plane, apart from the ULS
			// response.
			IReinforcedSectModel reinfSectModel_mCr = ModelFactory.GetModel(Analysis.ReinfSectModelType.REINF_SECT_EC2_CHECK_DETAILING, context.MemberResult.ReinfSection, matDiagramConcreteParam, false);

			var asCrC = 0d;
			var minPlaneDeformation = new PlaneDeformation();
			// If the plane deformation does not converge, asCrC and asMinlimC stay 0, and the
			// cracking criterion is left out, so the other required area governs.
			var converged = CssModelCalculations.GetPlaneDeformation(reinfSectModel_mCr, mCr, MySetup.IterationSteps, MySetup.IterationPrecission.Value1, ref minPlaneDeformation, _hierarchy: CheckPointHierarchies.HierarchyUlsDetailingMinLongReinf);
			if (converged)
			{
				var settarm = new CSSCharsSettings(2);
				settarm.SetLoadingParameters(ComponentLoading.NoLoad, minPlaneDeformation);
				asCrC = CssCharsCalculator.GetCssModelCharact(context.Section, settarm).A;
			}

			// Evaluated even without convergence, on whatever plane GetPlaneDeformation left in
			// minPlaneDeformation; its result is then not used in the final value.
			var lstEpsC = CalcStrainStress.GetListOfEps(reinfSectModel_mCr, minPlaneDeformation);
			var asMinlimC = 0d;

			// Find eps of top longitudinal rebar
			IResultCheckPoint minEpsLongRebarC =
				(from cap in lstEpsC
				 where cap is IResultCheckPoint && (cap as IResultCheckPoint).EpsMetod == EpsCalcMetodEC.ECEN_L2CM2
						&& reinfSectModel_mCr.Items.FirstOrDefault(a => (a as IResultCheckPoint).LineComponent == cap.LineComponent) is IReinforcementComponent
				 orderby (cap as IResultCheckPoint).Eps
				 select cap).LastOrDefault();

			// The chosen point must use ECEN_L2CM2 and map by LineComponent to a reinforcement
			// item of the model, so that its bar material can be resolved; the largest-strain such
			// point is used.
			if (minEpsLongRebarC != null)
			{
				var matReinfC = ((reinfSectModel_mCr.Items.FirstOrDefault(a => (a as IResultCheckPoint).LineComponent == minEpsLongRebarC.LineComponent) as IReinforcementComponent).ParentComponent as IReinfBarBase).Material as IMatReinforcementECEN;
				// Design yield strength with the partial factor for this combination. The second
				// candidate is asCrC scaled by stress/fyd, e.g. asCrC = 0.003 at a stress of
				// 0.5·fyd gives 0.0015.
				var fyd = matReinfC.CalcFyd(MySetup.NA_2_4_2_4_1_gammaS(context.combi) );
				var valeps = minEpsLongRebarC.Stress / fyd;
				asMinlimC = asCrC * valeps;
			}

			// The smaller candidate governs when converged. If no matching bar was found,
			// asMinlimC stays 0, and Math.Min returns 0 unless the first candidate is negative.
			var asMinCalculated = converged ? Math.Min(asMinlimC, minLongReinfPercentageCheckValue) : minLongReinfPercentageCheckValue;

			context.Detailing.MinLongReinfPercentageCheck = asMinCalculated;
			context.Detailing.MinLongReinfPercentage = AsMin_y;

		}
		/// <summary>
		/// Compares the reinforcement ratio As / ac with the national-annex maximum. A null annex
		/// value means no limit, so the check is skipped without marking its type.
		/// </summary>
		private void CheckMaxLongReinforcement(DetailingContext context)
		{
			if ((context.Flags2 & FePreset.CheckDetailingLongReinforcementMax) == FePreset.None)
			{
				return;
			}

			var maxLongReinfPerc = MySetup.NA_9_2_1_1_3_MaxLongReinfPercBeam(MyProjectDataConcrete.CodeEN1992_2);

			if (maxLongReinfPerc == null)
			{
				return;
			}

			if ((context.Detailing.type & DetailingType.LongReinforcementMax) == DetailingType.None)
			{
				context.Detailing.type |= DetailingType.LongReinforcementMax;
			}

			context.Detailing.MaxLongReinfPercentageCheck = maxLongReinfPerc.Value;
			// Sum of the IReinforcementComponent areas over the concrete area ac; e.g. 0.004 / 0.1
			// = 0.04.
			context.Detailing.MaxLongReinfPercentage = CssModelReinforcementOperations.GetArea<IReinforcementComponent>(context.Section) / context.Detailing.ac;

			if (!context.Detailing.CheckMaxLongReinfPercentageCheckValue())
			{
				INonConformity ncMinReq = ((MySetup as IConcSetup).NonConformity).GetNonConformityIssue(typeof(UlsDetailingMaxLongReinfPercentageECEN).GUID).GetNonConformity();
				(context.Detailing as ResOneCombiBase).NonConformityInSection.AddNonConformity(ncMinReq);
			}
		}
		/// <summary>
		/// Compares the stirrup ratio with the national-annex minimum, which depends on fck, fctm,
		/// fyk, fyd and the averaged stirrup fywk. A null minimum means no limit and skips the
		/// check.
		/// </summary>
		private void CheckMinShearReinforcement(DetailingContext context)
		{
			if ((context.Flags2 & FePreset.CheckDetailingShearMin) == FePreset.None)
			{
				return;
			}

			// Stirrups of type Right in the shear direction of the design force; fywk is averaged
			// over them.
			StirrupSettings stirrupSet = new StirrupSettings(StirrupType.Right, context.SectionWithShear, (context.Detailing as ResOneCombiBase).Fd.GetShearDirection());
			var fywk = CssModelMaterialOperationsEC2.GetAverageFywk(context.memberData, stirrupSet);
			double? minShearReinfPerc = MySetup.NA_9_2_2_5_MinShearReinfPercBeam(
				context.Detailing.fck, context.Detailing.fctm, context.Detailing.fyk, context.Detailing.fyd, fywk);

			if (minShearReinfPerc == null)
			{
				return;
			}

			if ((context.Detailing.type & DetailingType.ShearMin) == DetailingType.None)
			{
				context.Detailing.type |= DetailingType.ShearMin;
			}

			context.Detailing.MinShearReinfPercentageCheck = minShearReinfPerc.Value;
			context.Detailing.MinShearReinfPercentage = CalcShearReinforcementPercentage(context.memberData, context.SectionWithShear, (context.Detailing as ResOneCombiBase).Fd.GetShearDirection(), context.Detailing.bw, MySetup);

			if (!context.Detailing.CheckMinShearReinfPercentageCheckValue())
			{
				INonConformity ncMinReq = ((MySetup as IConcSetup).NonConformity).GetNonConformityIssue(typeof(UlsDetailingMinShearReinfPercentageECEN).GUID).GetNonConformity();
				(context.Detailing as ResOneCombiBase).NonConformityInSection.AddNonConformity(ncMinReq);
			}
		}
		private void CheckMaxShearReinforcement(DetailingContext context)
		{
			if ((context.Flags2 & FePreset.CheckDetailingShearMax) == FePreset.None)
			{
				return;
			}

			if (!MySetup.MaxShearReinfPercBeam)
			{
				return;
			}

			// Unlike the other checks, the DetailingType flag is set before theta is known, so the
			// check is reported even when theta was not obtained.
			if ((context.Detailing.type & DetailingType.ShearMax) == DetailingType.None)
			{
				context.Detailing.type |= DetailingType.ShearMax;
			}

			// ------------------------
			// 1) Get theta value

			var check = ResultHelperEC2.GetStrutAngleResult(context.MemberResult, context.combi, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as ResStrutAngleOneCombiEC2;

			double theta = check.theta;

			// A zero strut angle means it was not obtained. The theta non-conformity is raised and
			// the check value is set to infinity instead of computing the ratios.
			if (theta.IsZero(1e-9) == true)
			{
				INonConformity ncNotCalculatedTheta = ((MySetup as IConcSetup).NonConformity).GetNonConformityIssue(typeof(UlsShearAngleTheta).GUID).GetNonConformity();
				(context.Detailing as ResOneCombiBase).NonConformityInSection.AddNonConformity(ncNotCalculatedTheta);
				(context.Detailing as ResOneCombiBase).CheckValue = context.Detailing.InfinityCheckValue;
			}
			else
			{
				// ------------------------
				// 2) Calculate max shear reinforcement ratio 

				double div = Math.Tan(theta) + 1 / Math.Tan(theta);

				// tan θ / (tan θ + cot θ) equals sin² θ, with θ in radians. E.g. θ = 45° gives
				// 1/2, so the limit is half the product of the two helper factors and fcd / fyd.
				div = calcExpression(context) * getAlphaW(context, theta) * context.Detailing.fcd / context.Detailing.fyd * (Math.Tan(theta)) / div;

				context.Detailing.MaxShearReinfPercentageCheck = div;
				context.Detailing.MaxShearReinfPercentage = CalcShearReinforcementPercentage(context.memberData, context.SectionWithShear, (context.Detailing as ResOneCombiBase).Fd.GetShearDirection(), context.Detailing.bw, MySetup);
			}

			// Evaluated after both branches, including the zero-theta one, where neither ratio was
			// set here.
			if (!context.Detailing.CheckMaxShearReinfPercentageCheckValue())
			{
				INonConformity ncMaxReq = ((MySetup as IConcSetup).NonConformity).GetNonConformityIssue(typeof(UlsDetailingMaxShearReinfPercentageECEN).GUID).GetNonConformity();
				(context.Detailing as ResOneCombiBase).NonConformityInSection.AddNonConformity(ncMaxReq);
			}
		}
		#endregion
	}
}
