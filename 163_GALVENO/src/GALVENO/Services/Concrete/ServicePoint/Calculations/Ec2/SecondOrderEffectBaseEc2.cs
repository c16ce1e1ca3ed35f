/*
 * Computes column second-order effects and geometric imperfections for reinforced concrete
 * sections under EN 1992 rules. It produces eccentricities for each bending direction, a biaxial
 * bending check and a total design force. GetCalculator picks the nominal stiffness or nominal
 * curvature subclass, whose Calculate drives CalculateInternal. That method builds the section
 * model and finds the creep coefficient and section characteristics. It then fills one result per
 * direction with SetCalcData, clones it for Z, and runs SetCalcDataY and SetCalcDataZ,
 * CalculateImperfections and the subclass CalculateOneDirection. When the principal axes are
 * rotated, the steps are repeated on rotated copies and TransformBack maps them back, while
 * non-conformity notices from the national setup collect on the results.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Concrete.Calculations;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	/// <summary>
	/// Class for calculating of second order effect for buckling.
	/// </summary>
	internal abstract class SecondOrderEffectBaseEc2 : CalculatorBaseEC2, ICheck, IColumsCheck
	{

        /// <summary>
        /// Creates an object of <see cref="SecondOrderEffectBaseEc2"/>.
        /// </summary>
        /// <param name="setup">National setup.</param>
        /// <param name="projectDataConcrete">Concrete project data.</param>
        /// <param name="projectData">Project data.</param>
        /// <param name="modelFactory">Model factory.</param>
        protected SecondOrderEffectBaseEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory) : 
            base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorEC2(setup, projectDataConcrete, projectData,modelFactory))
		{
		}

		/// <summary>
		/// Returns calculator object for the second order effect method.
		/// </summary>
		/// <param name="setup">National setup.</param>
		/// <param name="projectDataConcrete">Concrete project data.</param>
		/// <param name="projectData">Project data.</param>
		/// <param name="method">Method for calculation.</param>
		/// <returns>Returns calculator object for the second order effect method.</returns>
		public static SecondOrderEffectBaseEc2 GetCalculator(IConcSetupECEN setup, 
            IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory,
			GALVENO.Services.Concrete.Ec2.SecondOrderEffectMethodEc2 method = GALVENO.Services.Concrete.Ec2.SecondOrderEffectMethodEc2.Stiffness)
		{
			// The SK_Other national annex gets the nominal curvature calculator whatever method is
			// requested, and CalculateInternal likewise records Curvature as the method for that
			// annex.
			if (setup.AnnexCode == NationalAnnexCode.Ec2_SK_Other)
			{
				return new NominalCurvatureEc2(setup, projectDataConcrete, projectData,modelFactory);
			}

			// Stiffness is the default method; any enum value other than Stiffness or Curvature
			// throws NotImplementedException.
			switch (method)
			{
				case GALVENO.Services.Concrete.Ec2.SecondOrderEffectMethodEc2.Stiffness:
					return new NominalStiffnessEc2(setup, projectDataConcrete, projectData,modelFactory);
				case SecondOrderEffectMethodEc2.Curvature:
					return new NominalCurvatureEc2(setup, projectDataConcrete, projectData,modelFactory);
				default:
					throw new NotImplementedException();
			}
		}
		/// <summary>
		/// Performs calculation of the second order effect.
		/// </summary>
		/// <param name="calcInputParam">Input parameters for the calculation.</param>
		/// <param name="combinationType"></param>
		/// <returns>Result of calculation.</returns>
		public abstract IResultCheckBase Calculate(ICalculationInputParam calcInputParam, CombinationType combinationType);
		/// <summary>
		/// Calculates limit slendernes.
		/// </summary>
		/// <param name="calculation2ndOrderEffect">Flag if the second order effect calculation.</param>
		/// <param name="data"></param>
		/// <param name="result"></param>
		internal bool CalculateLimitSlenderness(bool calculation2ndOrderEffect, SlendernessDataEc2 data, ResSlendernessEc2 result)
		{
			// The caller must already have set Lambda, Ned, M0ed, M0edqp, CssHeigth, Braced, M01
			// and M02 on the result, because the tests below read them; only Rg and PhiInf are
			// copied in here.
			result.Rg = data.Rg;
			result.PhiInf = data.PhiInf;

			// Effective creep is derived only when the final creep coefficient exceeds 2, the
			// slenderness exceeds 75, or the first-order eccentricity M0ed/Ned is below the
			// section height. With Ned zero that ratio is infinite, or NaN when M0ed is also zero,
			// so the third test is false.
			if (data.PhiInf > 2d || result.Lambda > 75d || (Math.Abs(result.M0ed / result.Ned) < result.CssHeigth))
			{
                // Quasi-permanent values are NaN when no quasi-permanent forces were found, as set
                // in SetCalcData and SetCalcDataY/Z, so the full final creep coefficient is used
                // and a notice is raised.
                if (double.IsNaN(result.Nedqp) || double.IsNaN(result.M0edqp))
				{
					result.PhiEf = data.PhiInf;
					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(EffectiveCreepCoeffCalculationNoQP).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
				else if (result.M0edqp.IsZero(1.0e-6))
				{
					// A zero quasi-permanent moment gives no creep effect at all and is flagged.
					result.PhiEf = 0;
					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(EffectiveCreepCoeffCalculationZeroQP).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
				else if (Math.Sign(result.M0edqp) != Math.Sign(result.M0ed) || Math.Abs(result.M0edqp) > Math.Abs(result.M0ed))
				{
					// Reached when the quasi-permanent moment has the opposite sign to the design
					// moment or is larger than it, so the ratio would fall outside 0..1. The full
					// creep coefficient is then used and flagged, except that a zero design moment
					// gives zero.
					if (!(result.M0ed.IsZero(1.0e-6)))
					{
						INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(EffectiveCreepCoeffCalculation).GUID).GetNonConformity();
						result.NonConformityInSection.AddNonConformity(nc);
						result.PhiEf = data.PhiInf;
					}
					else
					{
						result.PhiEf = 0;
					}
				}
                else
				{
					if (!result.M0ed.IsZero(1.0e-6))
					{
						// Effective creep scales the final coefficient by the moment ratio. For
						// example, PhiInf 2.5, M0edqp 40 and M0ed 80 give PhiEf = 2.5 · 0.5 =
						// 1.25.
						result.PhiEf = data.PhiInf * Math.Abs(result.M0edqp / result.M0ed);
					}
					else
					{
						result.PhiEf = 0;
					}
				}
			}
			else
			{
				// Creep is ignored in this branch: PhiEf keeps whatever value the result already
				// had, and only a notice is added.
				INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(CreepIgnored).GUID).GetNonConformity();
				result.NonConformityInSection.AddNonConformity(nc);
			}
		
			// These are the factors of the limit slenderness 20·A·B·C/√n. A falls as effective
			// creep rises: PhiEf 2 gives A = 1/1.4 ≈ 0.714, and PhiEf 0 gives 1.
			result.A = 1 / (1 + 0.2 * result.PhiEf);
			// Mechanical reinforcement ratio ω = As·fyd/(Ac·fcd), and B = √(1+2ω), so ω = 0.25
			// gives B ≈ 1.225.
			result.Omega = data.As * data.Fyd / (data.Ac * data.Fcd);
			result.B = Math.Sqrt(1 + 2 * result.Omega);

			// rm stays 1 for unbraced columns and when both end moments are near zero; only braced
			// columns with end moments use the moment ratio.
			double m0 = 1;
			if (!result.Braced)
			{
				m0 = 1;
			}
			else if (result.M01.IsZero(1.0e-3) && result.M02.IsZero(1.0e-3))
			{
				m0 = 1;
			}
			else
			{
				double m01 = result.M01;
				double m02 = result.M02;

				// The values are swapped when m02 is the smaller in magnitude, so the ratio below
				// has magnitude at most 1.
				if (Math.Abs(m02) < Math.Abs(m01))
				{
					Tools.Swap(ref m02, ref m01);
				}

				// The ratio is made positive for same-sign end moments and negative otherwise. For
				// example, M01 30 and M02 −60 give m0 = −0.5 and C = 1.7 + 0.5 = 2.2, while equal
				// moments give 1 and C = 0.7.
				m0 = m01 / m02;
				if (Math.Sign(m01) == Math.Sign(m02))
					m0 = Math.Abs(m0);
				else
					m0 = -Math.Abs(m0);
			}

			result.Rm = m0;
			result.C = 1.7 - m0;
			// Relative normal force n is never negative. A zero Ned makes n zero and the limit
			// slenderness infinite, so the check below then passes.
			result.RelNormalForce = Math.Abs(result.Ned / (data.Ac * data.Fcd));
			// Worked example: A 0.714, B 1.225, C 1.2 and n 0.5 give 20·0.714·1.225·1.2/0.707 ≈
			// 29.7.
			result.LambdaLim = 20 * result.A * result.B * result.C / Math.Sqrt(result.RelNormalForce);

			// The CZ and SK MMR annexes adjust the formula result: it becomes 25 when n is at
			// least 0.41, and otherwise the formula value is capped at 75.
			if (MySetup.AnnexCode == NationalAnnexCode.Ec2_CZ_MMR || MySetup.AnnexCode == NationalAnnexCode.Ec2_SK_MMR)
			{
				if (result.RelNormalForce.IsGreaterOrEqual(0.41, 1.0E-10))
				{
					result.LambdaLim = 25;
				}
				else
				{
					result.LambdaLim = Math.Min(result.LambdaLim, 75);
				}
			}

			// The SK_Other annex drops A, B and C entirely: the limit is 25 for n ≥ 0.41, else
			// 16/√n, so n = 0.25 gives 32.
			if (MySetup.AnnexCode == NationalAnnexCode.Ec2_SK_Other)
			{
				if (result.RelNormalForce.IsGreaterOrEqual(0.41, 1.0E-10))
				{
					result.LambdaLim = 25;
				}
				else
				{
					result.LambdaLim = 16 / Math.Sqrt(result.RelNormalForce);
				}
			}

			// Returns true when the member slenderness is below the limit. The flag only decides
			// whether a notice is added, with the Y or Z notice chosen by result.Direction.
			if (result.Lambda < result.LambdaLim)
			{
				if (calculation2ndOrderEffect)
				{
					var guidCode = result.Direction == BucklingDirection.Y ? typeof(LimSlendernessSatisfy).GUID : typeof(LimSlendernessSatisfyZ).GUID;

					var nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(guidCode).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
				return true;
			}
			return false;
		}

		internal bool Global2ndOrderEffect(SlendernessDataEc2 data, ResSlendernessEc2 result)
		{
			return true;
		}

		private ColumnsCalculatedEffects CalculateImperfections(IEnumerable<ICssPolygonCompModel> concrete, bool calculateGeomImperfection,
			bool calculateGeomImperfectionSLS, bool calculate2ndOrderEffect, ImperfectionDirection imperfectionDirection, bool codeEc2_2, double angle,
			ResGeomImperfectionEc2OneDir resultY, ResGeomImperfectionEc2OneDir resultZ)
		{
			// Decides whether minimal eccentricity is zeroed for this run, and records the
			// national setting on both direction results.
			bool setMinEccToZero = false;
			var minimalEccentricity = MySetup.GetNA_MinimumEccentricity(0, out _);
			setMinEccToZero = false;
			resultY.MinEccentricity = minimalEccentricity;
			resultZ.MinEccentricity = minimalEccentricity;
			if (minimalEccentricity == MinimumEccentricity.Zero)
			{
				setMinEccToZero = true;
			}
			else if (minimalEccentricity == MinimumEccentricity.AreBasedOnBendingMoments)
			{
				// In moment-based mode, any first-order moment in either direction switches
				// minimal eccentricity off for both directions, and the chosen mode replaces the
				// recorded setting.
				if (!resultY.Med1.IsZero(1.0E-6) || !resultZ.Med1.IsZero(1.0E-6))
				{
					setMinEccToZero = true;
				}
				resultY.MinEccentricity = setMinEccToZero ? MinimumEccentricity.Zero : MinimumEccentricity.DefaultValue;
				resultZ.MinEccentricity = setMinEccToZero ? MinimumEccentricity.Zero : MinimumEccentricity.DefaultValue;
			}

			// Each direction gets its imperfection and EccMin computed on its own;
			// GeomImperfectionEc2 then corrects both together for the imperfection direction and
			// angle.
			var calculatedEffectsY = CalculateMinimalImperfection(resultY, calculateGeomImperfection, codeEc2_2, setMinEccToZero);
			var calculatedEffectsZ = CalculateMinimalImperfection(resultZ, calculateGeomImperfection, codeEc2_2, setMinEccToZero);

			GeomImperfectionEc2.CorrectImperfectionsDueToDirection(concrete, resultY, resultZ, imperfectionDirection, MySetup, angle, calculatedEffectsY, calculatedEffectsZ);

			ResGeomImperfectionEc2OneDir resultY2 = null, resultZ2 = null;

			var slendernessResultY = resultY as ResSlendernessEc2;
			// A quasi-permanent copy is built only for slenderness results whose Nedqp is defined;
			// Nedqp is NaN when no quasi-permanent forces exist.
			if (slendernessResultY != null && !double.IsNaN(slendernessResultY.Nedqp))
			{
				resultY2 = resultY.Clone() as ResGeomImperfectionEc2OneDir;
				// The copy starts with no minimal or difference eccentricity and takes the
				// quasi-permanent axial force and moment. Its imperfection is recalculated only
				// when the SLS imperfection flag is set.
				resultY2.EccMin = resultY2.EccDiff = 0;
				resultY2.Ned = slendernessResultY.Nedqp;
				resultY2.Med1 = slendernessResultY.Med1qp;
				if (calculateGeomImperfectionSLS)
				{
					GeomImperfectionEc2.Calculate(resultY2, MySetup, codeEc2_2);
				}
			}

			var slendernessResultZ = resultZ as ResSlendernessEc2;
			if (slendernessResultZ != null && !double.IsNaN(slendernessResultZ.Nedqp))
			{
				resultZ2 = resultZ.Clone() as ResGeomImperfectionEc2OneDir;
				resultZ2.EccMin = resultZ2.EccDiff = 0;
				resultZ2.Ned = slendernessResultZ.Nedqp;
				resultZ2.Med1 = slendernessResultZ.Med1qp;

				if (calculateGeomImperfectionSLS)
				{
					GeomImperfectionEc2.Calculate(resultZ2, MySetup, codeEc2_2);
				}
			}

			if (resultY2 != null && resultZ2 != null)
			{
				GeomImperfectionEc2.CorrectImperfectionsDueToDirection(concrete, resultY2, resultZ2, imperfectionDirection, MySetup,
					angle, ColumnsCalculatedEffects.None, ColumnsCalculatedEffects.None);

				// Quasi-permanent eccentricities are written back only when both directions have
				// copies. An infinite eccentricity, as produced by zero axial force, becomes 0
				// when the moment is also zero.
				slendernessResultY.EccTot1iQp = resultY2.EccTot1i.IsInfinity() ? resultY2.Med1.IsZero(1.0E-9) ? 0 : resultY2.EccTot1i : resultY2.EccTot1i;
				slendernessResultZ.EccTot1iQp = resultZ2.EccTot1i.IsInfinity() ? resultZ2.Med1.IsZero(1.0E-9) ? 0 : resultZ2.EccTot1i : resultZ2.EccTot1i;

				// If the quasi-permanent axial force is zero and the eccentricity is still
				// infinite, the moment itself is stored in the eccentricity field.
				if (slendernessResultY.Nedqp.IsZero(1E-9) && slendernessResultY.EccTot1iQp.IsInfinity())
				{
					slendernessResultY.EccTot1iQp = resultY2.Med1;
				}

				if (slendernessResultZ.Nedqp.IsZero(1E-9) && slendernessResultZ.EccTot1iQp.IsInfinity())
				{
					slendernessResultZ.EccTot1iQp = resultZ2.Med1;
				}
			}

			// The returned flags merge the effects calculated in either direction.
			return calculatedEffectsY | calculatedEffectsZ;
		}

		/// <summary>
		/// Internal calculation of second order effect buckling.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="calcInputParam">Input parameters for the calculation.</param>
		/// <param name="combinationType"></param>
		/// <returns>Result of calculation.</returns>
		protected internal IResultCheckBase CalculateInternal<T>(ICalculationInputParam calcInputParam, CombinationType combinationType)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
		{	
			var memberDataEC = calcInputParam.MemberData as IConcreteMemberDataEc2;
			IColumnDataEc2 columnData  = memberDataEC.GetColumnData(calcInputParam.DesignMemberSpanIndex) as IColumnDataEc2;
			var imperfectionsInput = columnData.ImperfectionsInput;
			var secondOrderInput = columnData.SecondOrderEffectInput;

			var loads = calcInputParam.InternalForces;
			var design = loads.GetInternalForces(combinationType);//statick is not required from OR3

			ResSecondOrderEffectEc2 result = new ResSecondOrderEffectEc2(combinationType)
			{
				CalculatorId = GetType().GUID,
				Method = MySetup.AnnexCode == NationalAnnexCode.Ec2_SK_Other ? SecondOrderEffectMethodEc2.Curvature : columnData.SecondOrderEffectMethod,
				LinearForce = design,
				TotalDesignForce = design,
				ImperfectionsInput = imperfectionsInput,
				SecondOrderEffectInput = secondOrderInput,
				CalculatedEffects = ColumnsCalculatedEffects.None
			};

			if (design == null)
			{
				// When there are no internal forces for this combination, the result is returned
				// with a zero total force and no direction data.
				result.TotalDesignForce = new InternalForce();
				return result;
			}

			if (design.N == 0)
			{
				// Zero axial force is flagged only when second-order effects or ULS imperfections
				// are requested; the calculation still goes on.
				if (columnData.Calculation2ndOrderEffect || columnData.GeometricImperfectionsULS)
				{
					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(NormalForceIsZero).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
			}

			var matDiagramConcreteParam = new MatDiagramConcreteParam(calcInputParam.MemberData, calcInputParam.DesignMemberTimeAxisIndex,
				calcInputParam.CheckTime, calcInputParam.Section, null, null, 0, 0, TypeOfAnchorageZoneData.Normal);
			var model = this.GetModel(calcInputParam.ReinfSection, matDiagramConcreteParam, combinationType);

			if (model == null)
			{
				// Returns null, not a result object, when no section model can be built for the
				// combination, so callers must allow for that.
				return null;
			}

			var reinfArea = model.GetArea<IReinforcementComponent>();
			var concreteArea = model.GetIdealArea();

			if (concreteArea.IsZero(1e-9))
			{
				// A section with no concrete area returns the result with only the linear forces,
				// before any division by Ac.
				return result;
			}

			if (!ValidateMinGeomReinfRatio(reinfArea, concreteArea, result))
			{
				// Subclasses can stop the calculation here through ValidateMinGeomReinfRatio; the
				// base version always passes.
				return result;
			}

			var statickForces = loads.GetInternalForces(CombinationType.Statick, LoadType.N);
			var concrete = model.Items.OfType<ICssPolygonCompModel>();
			var reinforcement = model.Items.OfType<IReinforcementComponent>();

			T resultY = new T();

			double checkTime;
			if (memberDataEC.CreepCoeffInfinityValue == InputValue.UserInput)
			{
				// For user-entered creep, checks run at 28 days and the user's final creep
				// coefficient is taken as it is.
				checkTime = Conversions.DaysToSystem(28);
				resultY.PhiInf = memberDataEC.CreepCoeffInfinity;
			}
			else
			{
				CreepAndShrinkageCoeffCalculatorEc2 crCalculator = CreepAndShrinkageCoeffCalculatorEc2.GetCalculatorObject(
					MyProjectDataConcrete.CodeType, MySetup.AnnexCode);
				// Otherwise creep is computed up to the design working life, converted from years,
				// using the concrete items, the inner perimeter setting, humidity and the end of
				// curing.
				checkTime = Conversions.YearsToSystem((double)MyProjectDataConcrete.DesignWorkingLife);
				crCalculator.SetItems(concrete, MySetup.NA_3_1_4_5_NCI_InnerPerimeter());
				resultY.PhiInf = crCalculator.CalculateCreepCoefficient(checkTime, calcInputParam.CheckTime,
					((IConcSetup)MySetup).EndOfCuring, memberDataEC.RelativeHumidity, MySetup.UseGammalt,
					MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete(), null);
			}

			//calculation from primarx member axis

			result.MainAxesAngle = 0;
            var modelItems = concrete.ToList<ISectCompModel>();
            modelItems.AddRange(reinforcement.ToList<ISectCompModel>());
            SectModelCalcChar chars = CssCharsCalculator.GetIdealCharacteristics(modelItems, MySetup.ModulusType);
			if (!chars.Dyz.IsZero(0.001))
			{
				// A non-zero product of inertia means the principal axes are rotated, and its
				// angle drives the rotated recalculation further on.
				var angle = GeomImperfectionEc2.GetAngleOfMainAxis(chars);
				result.MainAxesAngle = angle;
			}
			else if(chars.Iy.IsEqual(chars.Iz, 0.001))
			{
				// With no product of inertia and equal second moments, the section is marked
				// biaxially symmetric. That mark later lets the second-order eccentricity be split
				// by moment direction.
				result.BiaxiallySymmetrical = true;
			}

			this.SetCalcData(columnData, design, statickForces, concreteArea, reinfArea, concrete, reinforcement, checkTime,
				resultY, MyProjectDataConcrete.CodeEN1992_2, combinationType);
			var resultZ = (resultY as ResGeomImperfectionEc2OneDir).Clone() as T;
			var imperfectionDirection = columnData.ImperfectionDirection == ImperfectionDirection.NationalValue ? MySetup.ImperfectionDirection : columnData.ImperfectionDirection;
			this.SetCalcDataY(columnData, loads, combinationType, concrete, reinforcement, resultY);
			this.SetCalcDataZ(columnData, loads, combinationType, concrete, reinforcement, resultZ);

			if (result.BiaxiallySymmetrical)
			{
                // Symmetry also needs equal slenderness: L0 over the concrete-only radius of
                // gyration in Y and in Z must match within 0.001, otherwise the flag is cleared.
                SectModelCalcChar idealChars = CssCharsCalculator.GetIdealCharacteristics(concrete, MySetup.ModulusType);
				var lambdaY = resultY.L0 / idealChars.Rgy;
				var lambdaZ = resultZ.L0 / idealChars.Rgz;
				if (!lambdaY.IsEqual(lambdaZ, 0.001))
				{
					result.BiaxiallySymmetrical = false;
				}
			}

			result.CalculatedEffects = CalculateImperfections(concrete, columnData.GeometricImperfectionsULS, columnData.GeometricImperfectionsSLS,
				columnData.Calculation2ndOrderEffect, imperfectionDirection, MyProjectDataConcrete.CodeEN1992_2, 0, resultY, resultZ);

			{
				var minEccentricity = MySetup.GetNA_MinimumEccentricity(0, out _);
				if (minEccentricity == MinimumEccentricity.Zero)
				{
					// A national setting of zero minimal eccentricity is reported on the overall
					// result.
					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(MinimumEccentricityOff).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}

				double? creepCoeffEf = null;
				if (MySetup.AnnexCode == NationalAnnexCode.Ec2_NL_Nen)
				{
					// Only the NL annex computes an effective creep value, from strengths and end
					// moments; for every other annex null is passed to CalculateOneDirection.
					var reinfStrength = this.GetReinforcementStrength(reinforcement, combinationType);
					this.GetConcreteStrength(concrete, checkTime, MyProjectDataConcrete.CodeEN1992_2, combinationType, out var concreteFck, out var concreteFcd);
					creepCoeffEf = CalculationEC2.Ef(model, concreteArea, concreteFck, concreteFcd, reinfStrength, resultY.Ned, resultY.M01, resultZ.M01, MySetup);
				}

				if (columnData.Calculation2ndOrderEffect)
				{
					// Second-order effects for each direction are computed by the subclass, after
					// imperfections have been set on both results.
					this.CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, resultY, creepCoeffEf);
					this.CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, resultZ, creepCoeffEf);

					var calculateSecondOrderEffectForResult = true;
                    if (calcInputParam.Section != null)
                    {
                        // Sections whose column attribute marks them as data for the overall
                        // calculation skip the direction correction of second-order
                        // eccentricities.
                        var columnAttribute = (calcInputParam.Section as IMemberAttributes).GetAttribute<ISectionColumnAttribute>();
                        if(columnAttribute != null)
                        {
                            calculateSecondOrderEffectForResult = !columnAttribute.IsDataForOverallCalculation;
                        }
                    }

                    if (calculateSecondOrderEffectForResult)
                    {
                        // For biaxially symmetric sections, this splits the second-order
                        // eccentricity between the two directions by the direction of the
                        // first-order moment.
                        CorrectSecondOrderEffectDueToDirection(resultY, resultZ, imperfectionDirection, MySetup, 0, result);
                    }

					result.CalculatedEffects |= ColumnsCalculatedEffects.SlendernessConsidered;

					// The NL annex does not permit the nominal stiffness method, so using that
					// calculator raises a notice, but results are still produced.
					if (MySetup.AnnexCode == NationalAnnexCode.Ec2_NL_Nen && this is NominalStiffnessEc2)
					{
						//NEN - nominal stiffness 5.8.3.1 a)
						INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(NominalStiffnessNotPermittedNEN).GUID).GetNonConformity();
						result.NonConformityInSection.AddNonConformity(nc);
					}
				}

				if (result.MainAxesAngle.IsZero(1E-9))
				{
					// When the axes are already principal, minimal eccentricity is checked on the
					// Y and Z results and no principal-axis data is kept.
					GeomImperfectionEc2.CheckMinimalEccentricity(MySetup, resultY, resultZ, result);
					result.ResultData1 = null;
					result.ResultData2 = null;
				}
				else
				{
					// In the rotated case, both copies are refilled in principal axes by
					// SetCalcData1 and SetCalcData2. Imperfections and second-order effects are
					// then repeated there, and the flags from this run replace the earlier ones.
					var recalclResultY = resultY.Clone() as T;
					var recalclResultZ = resultY.Clone() as T;

					//setup reinforcement
					var idealChars = chars.GetRotated(result.MainAxesAngle) as SectModelCalcChar;
					this.SetCalcData1(columnData, loads, combinationType, concrete, reinforcement, idealChars, result.MainAxesAngle, recalclResultY);
					this.SetCalcData2(columnData, loads, combinationType, concrete, reinforcement, idealChars, result.MainAxesAngle, recalclResultZ);

					//calculate
					result.CalculatedEffects = CalculateImperfections(concrete, columnData.GeometricImperfectionsULS, columnData.GeometricImperfectionsSLS,
						columnData.Calculation2ndOrderEffect, imperfectionDirection, MyProjectDataConcrete.CodeEN1992_2, result.MainAxesAngle, recalclResultY, recalclResultZ);

					if (columnData.Calculation2ndOrderEffect)
					{
						this.CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, recalclResultY, creepCoeffEf);
						this.CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, recalclResultZ, creepCoeffEf);

						result.CalculatedEffects |= ColumnsCalculatedEffects.SlendernessConsidered;
					}

					//min eccentricity
					GeomImperfectionEc2.CheckMinimalEccentricity(MySetup, recalclResultY, recalclResultZ, result);

					result.ResultData1 = recalclResultY;
					result.ResultData2 = recalclResultZ;

					// The imperfection part of the first-order moment, M0ed minus the linear Med1,
					// is rotated back to member axes for TransformBack.
					var unrotatedForceY = new InternalForce {
						My = recalclResultY.M0ed - recalclResultY.Med1,
						Mz = recalclResultZ.M0ed - recalclResultZ.Med1,
						N = 0, Qy = 0, Qz = 0, Mx = 0
					}.RotateByX(result.MainAxesAngle);

					// The second-order moments M2 of both principal directions are rotated back to
					// member axes in the same way.
					var unrotatedForceZ = new InternalForce
					{
						My = recalclResultY.M2,
						Mz = recalclResultZ.M2,
						N = 0, Qy = 0, Qz = 0, Mx = 0
					}.RotateByX(result.MainAxesAngle);

					TransformBack<T>(combinationType, unrotatedForceY, unrotatedForceZ, design, result, resultY, resultZ);

					//update reference after transformback
					resultY = result.ResultDataY as T;
					// TransformBack creates new result objects, so both local references are
					// refreshed to point at them.
					resultZ = result.ResultDataZ as T;
				}

				if (imperfectionsInput == InputValue.UserInput && secondOrderInput == InputValue.UserInput)
				{
					// When both imperfections and second-order effects are user input, the
					// direction results are computed again and then rebuilt by UserEffect from the
					// user-entered moments.
					CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, resultY, creepCoeffEf);
					CalculateOneDirection(columnData, MyProjectDataConcrete.CodeEN1992_2, resultZ, creepCoeffEf);

					var biaxialResult = UserEffect<T>(combinationType, loads, design, result, resultY, resultZ);

					//update reference after transformback
					resultY = result.ResultDataY as T;
					resultZ = result.ResultDataZ as T;

					// The total force takes the moments Med from the rebuilt results, while N,
					// shear and torsion come from the design force.
					var my = resultY.Med;
					var mz = resultZ.Med;

					result.ResultDataY = resultY;
					result.ResultDataZ = resultZ;
					
					result.TotalDesignForce = new InternalForce
					{
						My = my,
						Mz = mz,
						N = design.N,
						Qy = design.Qy,
						Qz = design.Qz,
						Mx = design.Mx
					};

					return biaxialResult;
				}
				else
				{
					result.ResultDataY = resultY;
					result.ResultDataZ = resultZ;

					if (result.MainAxesAngle.IsZero(1E-09))
					{
						if (columnData.Calculation2ndOrderEffect && MySetup.AnnexCode != NationalAnnexCode.Ec2_SK_Other)
						{
							// Biaxial bending is evaluated only when second-order effects are
							// calculated and the annex is not SK_Other; its moments then become
							// the total force.
							result.BiaxialBending = CheckBiaxialBending(resultY, resultZ);

							var my = result.BiaxialBending.Medy;
							var mz = result.BiaxialBending.Medz;

							result.TotalDesignForce = new InternalForce
							{
								My = my,
								Mz = mz,
								N = design.N,
								Qy = design.Qy,
								Qz = design.Qz,
								Mx = design.Mx
							};
						}
						else
						{
							// Otherwise each direction's own Med gives the total moments.
							var my = resultY.Med;
							var mz = resultZ.Med;
							result.TotalDesignForce = new InternalForce
							{
								My = my,
								Mz = mz,
								N = design.N,
								Qy = design.Qy,
								Qz = design.Qz,
								Mx = design.Mx
							};
						}
					}
					else
					{
						// In the rotated case, the design force is taken into principal axes and
						// the moments are combined there. The assembled force is then rotated back
						// to member axes.
						InternalForce unrotedDesignForcec = design.RotateByX(-result.MainAxesAngle);

						double my, mz;
						if (columnData.Calculation2ndOrderEffect && MySetup.AnnexCode != NationalAnnexCode.Ec2_SK_Other)
						{
							// The biaxial check runs on the principal-axis results and is also
							// converted to member axes for reporting.
							result.BiaxialBending12 = CheckBiaxialBending(result.ResultData1, result.ResultData2);
							my = result.BiaxialBending12.Medy;
							mz =  result.BiaxialBending12.Medz;
							result.BiaxialBending = TransformBiaxialBending(result.BiaxialBending12, result.ResultDataY, result.ResultDataZ,
								result.MainAxesAngle);
						}
						else
						{
							my = result.ResultData1.Med;
							mz = result.ResultData2.Med;
						}

						result.TotalDesignForce = new InternalForce
						{
							My = my,
							Mz = mz,
							N = unrotedDesignForcec.N,
							Qy = unrotedDesignForcec.Qy,
							Qz = unrotedDesignForcec.Qz,
							Mx = unrotedDesignForcec.Mx
						}.RotateByX(result.MainAxesAngle);
					}
				}
				return result;
			}
        }

		protected internal ColumnsCalculatedEffects CalculateMinimalImperfection(ResGeomImperfectionEc2OneDir result, bool calculateGeomImperfection, bool codeEc2_2, bool setZero)
		{
			// Imperfections are calculated only when requested, but EccMin and EccDiff are set in
			// every case.
			var calculatedEffects = ColumnsCalculatedEffects.None;
			if (calculateGeomImperfection)
			{
				GeomImperfectionEc2.Calculate(result, MySetup, codeEc2_2);
				calculatedEffects = ColumnsCalculatedEffects.GeometricImperfection;
			}

			if (setZero)
			{
				result.EccMin = 0;
			}
			else
			{
				// Minimal eccentricity is the larger of h/30 and 0.02. A height of 0.9 gives 0.03,
				// while 0.45 gives 0.015, so 0.02 applies.
				result.EccMin = Math.Max(result.CssHeigth / 30, 0.02);
			}

			// EccDiff copies the imperfection eccentricity Ecci, whether or not it was just
			// recalculated.
			result.EccDiff = result.Ecci;
			return calculatedEffects;
		}

		protected abstract internal void CalculateOneDirection<T>(IColumnDataEc2 columnData, bool codeEc2_2, T result, double? ei)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2;

		internal static void CorrectSecondOrderEffectDueToDirection<T>(T resultY, T resultZ, ImperfectionDirection imperfectionDirection, IConcSetupECEN setup, double angle, ResSecondOrderEffectEc2 result)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			//EN_1992_2_2005 equation(5J.2)	

			if (result.BiaxiallySymmetrical && resultY.Ecc2.IsEqual(resultZ.Ecc2, 1E-10))
			{
				// Moment vector in the (Y, Z) plane; only the direction of the first-order moments
				// affects the split.
				var medZY = new Vector(resultY.Med1, resultZ.Med1);

				// With no first-order moment at all, or none in Z, the Z second-order eccentricity
				// is zeroed; with none in Y, the Y one is. The other direction keeps its full
				// value.
				if (medZY.LengthSquared.IsZero(1E-9))
				{
					resultZ.Ecc2 = 0;
					return;
				}

				if (resultZ.Med1.IsZero(1E-9))
				{
					resultZ.Ecc2 = 0;
					return;
				}

				if (resultY.Med1.IsZero(1E-9))
				{
					resultY.Ecc2 = 0;
					return;
				}


				var ey = Math.Abs(resultZ.Ecc2);
				var ez = Math.Abs(resultY.Ecc2);

				// d swaps the moment components, so dAngle is measured from the Z moment;
				// Vector.AngleBetween returns degrees, hence the conversion.
				var d = new Vector(Math.Abs(medZY.Y), Math.Abs(medZY.X));
				var dAngle = Conversions.DegreesToRadians(Math.Abs(Vector.AngleBetween(new Vector(1, 0), d)));

				// Example: Med1 of 30 in Y and 40 in Z gives dAngle ≈ 36.87°, with cos 0.8 and sin
				// 0.6. With both Ecc2 at 0.05, Z becomes 0.04 and Y becomes 0.03, each keeping its
				// original sign.
				var ey2 = Math.Abs(ey * Math.Cos(dAngle));
				var ez2 = Math.Abs(ez * Math.Sin(dAngle));

				resultY.Ecc2 = ez2 * Math.Sign(resultY.Ecc2);
				resultZ.Ecc2 = ey2 * Math.Sign(resultZ.Ecc2);
			}
		}
		
		/// <summary>
		/// SIA standard - see par. 5.4.8.1
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		protected internal bool CanNeglect10PercentOfFirstOrderEffect(ResSlendernessEc2 result)
		{
			// Returns true when the second-order eccentricity is under 10% of the first-order one,
			// for example EccTot1i 0.1 with Ecc2 0.008, since 0.01 > 0.008. Notices are added only
			// in that case.
			if (Math.Abs(0.1 * result.EccTot1i) > Math.Abs((result as IResSecondOrderEffectOneDirEc2).Ecc2))
			{
				// A low mechanical reinforcement ratio together with zero effective creep adds a
				// further notice.
				if (result.Omega < 0.25 && result.PhiEf == 0)
				{
					INonConformity nc0 = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(MechReinfRatioIsLesser).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc0);
				}

				INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(Effect2ndOrderBiggerThan1stOrder).GUID).GetNonConformity();
				result.NonConformityInSection.AddNonConformity(nc);
				return true;
			}
			return false;
		}

		#region GET BENDING STIFFNES ITEMS
		protected internal double GetConcreteFirstMomentOfAreaY(IEnumerable<ICssPolygonCompModel> concreteItems)
		{
			// Characteristics come from the concrete items only, using the setup's modulus type,
			// and each getter computes them again.
			return CssCharsCalculator.GetIdealCharacteristics(concreteItems, MySetup.ModulusType).Sy;
		}

		protected internal double GetConcreteFirstMomentOfAreaZ(IEnumerable<ICssPolygonCompModel> concreteItems)
		{
			return CssCharsCalculator.GetIdealCharacteristics(concreteItems, MySetup.ModulusType).Sz;
		}

		protected internal double GetConcreteModulus(IEnumerable<ICssPolygonCompModel> concreteItems, double checkTime)
		{
			// Uses the material of the first concrete item at the check time; an empty collection
			// makes First throw.
			return (concreteItems.First().StressStrainDiagram.Material as IMatConcreteECEN).Ecm_t(checkTime, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
		}

		protected internal double GetConcreteSecondMomentOfAreaY(IEnumerable<ICssPolygonCompModel> concreteItems)
		{
			return CssCharsCalculator.GetIdealCharacteristics(concreteItems, MySetup.ModulusType).Iy;
		}

		protected internal double GetConcreteSecondMomentOfAreaZ(IEnumerable<ICssPolygonCompModel> concreteItems)
		{
			return CssCharsCalculator.GetIdealCharacteristics(concreteItems, MySetup.ModulusType).Iz;
		}

		protected internal double GetSecondMomentOfAreaY(SectModelCalcChar chars, double angle)
		{
			// A missing characteristics object gives zero, and a zero angle skips the rotation.
			if (chars == null)
				return 0;
			if (angle.IsZero(1E-09))
			{
				return chars.Iy;
			}
			else
			{
				return chars.GetRotated(angle).Iy;
			}
		}

		protected internal double GetSecondMomentOfAreaZ(SectModelCalcChar chars, double angle)
		{
			if (chars == null)
				return 0;
			if (angle.IsZero(1E-09))
			{
				return chars.Iz;
			}
			else
			{
				return chars.GetRotated(angle).Iz;
			}
		}

		protected internal void GetConcreteStrength(IEnumerable<ICssPolygonCompModel> concreteItems, double checkTime, bool codeEN1992_2, CombinationType combinationType, out double fck, out double fcd)
		{
			// The weakest concrete by time-dependent fck governs, compared with a tolerance of
			// 0.001. Its fcd uses the national alpha cc and gamma c for the combination.
			var cond = concreteItems.MinByOrDefault(i => (i.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(checkTime, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete()), 1E-3);
			if (cond != null)
			{
				fck = (cond.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(checkTime, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
				fcd = (cond.StressStrainDiagram.Material as IMatConcreteECEN).Fcd_t(MySetup.NA_Alphacc( codeEN1992_2, fck),
					MySetup.NA_2_4_2_4_1_gammac(combinationType), checkTime, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
			}
			else
			{
				// With no concrete items, both strengths are zero.
				fck = fcd = 0;
			}
		}

		protected internal double GetEquivalentMoment(double m01, double m02)
		{
			// The values are swapped when m02 is the smaller in magnitude.
			if (Math.Abs(m02) < Math.Abs(m01))
			{
				Tools.Swap(ref m02, ref m01);
			}

			// Tools.MaxAbs chooses between 0.6·m02+0.4·m01 and 0.4·m02. For example, m01 20 and
			// m02 50 give candidates 38 and 20, while −40 and 50 give 14 and 20.
			return Tools.MaxAbs(0.6 * m02 + 0.4 * m01, 0.4 * m02);
		}

		protected internal double GetReinforcementModulus(IEnumerable<IReinforcementComponent> reinforcement)
		{
			if (reinforcement.Any())
			{
				// Returns the modulus of the first bar; with no bars it returns zero.
				return reinforcement.First().StressStrainDiagram.Material.E;
			}
			else
			{
				return 0;
			}
		}

		protected internal double GetReinforcementSecondMomentOfAreaY(IEnumerable<IReinforcementComponent> bars)
		{
			return CssCharsCalculator.GetIdealCharacteristics(bars, MySetup.ModulusType).Iy;
		}

		protected internal double GetReinforcementSecondMomentOfAreaZ(IEnumerable<IReinforcementComponent> bars)
		{
			return CssCharsCalculator.GetIdealCharacteristics(bars, MySetup.ModulusType).Iz;
		}

		protected internal double GetReinforcementStrength(IEnumerable<IReinforcementComponent> reinforcement, CombinationType combinationType)
		{
			// Design strength is the lowest fyk among the bars divided by gamma s for the
			// combination.
			return reinforcement.MinOrDefault(b => (b.StressStrainDiagram.Material as IMatReinforcementECEN).Fyk, 1E-3) /
				MySetup.NA_2_4_2_4_1_gammaS(combinationType);
		}
		#endregion

		#region GET ECCENTRICITIES
		protected internal IResBiaxialBendingEc2 CheckBiaxialBending(IResSecondOrderEffectOneDirEc2 resultY, IResSecondOrderEffectOneDirEc2 resultZ)
		{
			// The result starts as Failed and is set to Ok only at the end. Both inputs need
			// Lambda, Rg and eccentricities already set.
			ResBiaxialBendingEc2 biax = new ResBiaxialBendingEc2 { Result = CheckResult.Failed };
			biax.Ned = resultY.Ned;
			biax.LambdayLambadz = resultY.Lambda / resultZ.Lambda;

			// Equivalent rectangle sides come from the radii of gyration, since rg = b/√12 for a
			// rectangle, so rg 0.1155 gives 0.4.
			biax.Beq = resultY.Rg * System.Math.Sqrt(12);
			biax.Heq = resultZ.Rg * System.Math.Sqrt(12);
			// This is the relative eccentricity ratio (ez/heq)/(ey/beq). It is snapped to 0 when
			// near zero and to positive infinity when its reciprocal is near zero.
			var eyHEzB = Math.Abs(((resultZ.EccTot) / biax.Heq) / ((resultY.EccTot) / biax.Beq));
			if (eyHEzB.IsZero(1E-06))
			{
				eyHEzB = 0;
			}
			else if ((1 / eyHEzB).IsZero(1E-06))
			{
				eyHEzB = double.PositiveInfinity;
			}
			biax.EyHEzB = eyHEzB;

			// When the biaxial criterion reports failure, the one-direction eccentricities are
			// copied crosswise: the Y result feeds the z-named fields and Z feeds the y-named
			// ones. Otherwise they are recalculated and a notice is added.
			if (biax.CheckBiaxialBending.IsFailed())
			{
				biax.EccTot1iz = resultY.EccTot1i; biax.EccTot1iy = resultZ.EccTot1i;
				biax.Ecc2z = resultY.Ecc2; biax.Ecc2y = resultZ.Ecc2;
				biax.EccMinz = resultY.EccMin; biax.EccMiny = resultZ.EccMin;
				biax.MinEccentricity = resultY.MinEccentricity;
			}
			else
			{
				RecalcEcc(resultY, resultZ, biax);

				INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(BiaxialBendingIsSatisfy).GUID).GetNonConformity();
				biax.NonConformityInSection.AddNonConformity(nc);
			}

			// The first-order moment is −N·e, or the stored Med1 when the eccentricity is infinite
			// because axial force is zero.
			biax.Med1y = resultY.Ecc11.IsInfinity() ? (resultY as IResGeomImperfectionEc2OneDir).Med1 : -resultY.Ned * resultY.Ecc11;
			biax.Med1z = resultZ.Ecc11.IsInfinity() ? (resultZ as IResGeomImperfectionEc2OneDir).Med1 : -resultZ.Ned * resultZ.Ecc11;
			biax.Result = CheckResult.Ok;
			return biax;
		}

		protected internal IResBiaxialBendingEc2 TransformBiaxialBending(IResBiaxialBendingEc2 biax, IResSecondOrderEffectOneDirEc2 resultY, IResSecondOrderEffectOneDirEc2 resultZ, double angle)
		{
			// Rebuilds a biaxial result in member axes from one in principal axes. The slenderness
			// and size ratios come from the member-axis results, while the moments are rotated by
			// the angle.
			ResBiaxialBendingEc2 result = new ResBiaxialBendingEc2 { Result = biax.Result };

			result.LambdayLambadz = resultY.Lambda / resultZ.Lambda;

			result.Beq = resultY.Rg * System.Math.Sqrt(12);
			result.Heq = resultZ.Rg * System.Math.Sqrt(12);
			var eyHEzB = Math.Abs(((resultZ.EccTot) / result.Heq) / ((resultY.EccTot) / result.Beq));
			if (eyHEzB.IsZero(1E-06))
			{
				eyHEzB = 0;
			}
			else if ((1 / eyHEzB).IsZero(1E-06))
			{
				eyHEzB = double.PositiveInfinity;
			}
			result.EyHEzB = eyHEzB;

			result.Ned = biax.Ned;

			// Moments rather than eccentricities are rotated, and are then divided by −N.
			InternalForce eccTot1i = new InternalForce { My = biax.M0edy, Mz = biax.M0edz }.RotateByX(angle);
			InternalForce ecc2 = new InternalForce { My = biax.M2y, Mz = biax.M2z }.RotateByX(angle);

			// With zero axial force, eccentricities become signed infinity for non-zero moments,
			// and second-order eccentricities become zero.
			if (biax.Ned.IsZero(1E-9))
			{
				result.EccTot1iz = eccTot1i.My.IsZero(1E-9) ? 0 : eccTot1i.My > 0 ? Double.PositiveInfinity : Double.NegativeInfinity;
				result.EccTot1iy = eccTot1i.Mz.IsZero(1E-9) ? 0 : eccTot1i.Mz > 0 ? Double.PositiveInfinity : Double.NegativeInfinity;

				result.Ecc2z = 0;
				result.Ecc2y = 0;
			}
			else
			{
				result.EccTot1iz = eccTot1i.My / -(biax.Ned);
				result.EccTot1iy = eccTot1i.Mz / -(biax.Ned);

				result.Ecc2z = ecc2.My / -(biax.Ned);
				result.Ecc2y = ecc2.Mz / -(biax.Ned);
			}

			// Minimal eccentricities are rotated as if they were moment components.
			InternalForce eccMin = new InternalForce { My = biax.EccMinz, Mz = biax.EccMiny }.RotateByX(angle);
			result.EccMinz = eccMin.My;
			result.EccMiny = eccMin.Mz;
			result.MinEccentricity = resultY.MinEccentricity;

			// An infinite first-order eccentricity falls back to the rotated moment.
			result.Med1y = resultY.Ecc11.IsInfinity() ? eccTot1i.My : -resultY.Ned * resultY.Ecc11;
			result.Med1z = resultZ.Ecc11.IsInfinity() ? eccTot1i.Mz : -resultZ.Ned * resultZ.Ecc11;

			return result;
		}

		protected internal virtual void SetCalcData<T>(IColumnDataEc2 columnData, InternalForce design, InternalForce qp, double concreteArea, double reinfArea, IEnumerable<ICssPolygonCompModel> concrete,
		IEnumerable<IReinforcementComponent> reinforcement, double checkTime, T result, bool codeEN1992_2, CombinationType combiType)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			// Fills the fields shared by both directions. It is called once before the Z result is
			// cloned from the Y result, so both results carry these values.
			result.LimitCheckValue = MySetup.LimitCheckValue;
			result.Ned = design.N;
			// NaN marks missing quasi-permanent forces and is tested later by
			// CalculateLimitSlenderness and CalculateImperfections.
			result.Nedqp = qp == null ? double.NaN : qp.N;
			result.EffectConsidered = columnData.EffectConsidered;
			result.Length = columnData.L;
			result.BuildingLenght = columnData.TotalL;
		}

		protected internal virtual void SetCalcDataY<T>(IColumnDataEc2 columnData, ILoadsInSection loads,
			CombinationType combiType, IEnumerable<ICssPolygonCompModel> concrete, IEnumerable<IReinforcementComponent> reinforcement, T result)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			// For the Y direction, this sets the My moments and the Y effective length, member
			// count and bracing; the height is the section extent at 90 degrees.
			result.Direction = BucklingDirection.Y;
			var design = loads.GetInternalForces(combiType);//statick is not required from OR3
			var statickForces = loads.GetInternalForces(CombinationType.Statick, LoadType.N);
			result.Med1 = design.My;
			result.Med1qp = statickForces == null ? double.NaN : statickForces.My;
			result.L0 = columnData.GetEffectiveLengthY();
			result.M = columnData.NumberOfVerticalMembersY;
			result.Braced = columnData.BracedY;
			// The height max − min feeds the minimal eccentricity h/30 and the creep test M0ed/Ned
			// < h.
			CssModelOperations.GetMinMaxCoordinate(concrete, 90d, out double min, out double max);
			result.CssHeigth = max - min;
			result.Rg = GeomImperfectionEc2.GetRadiusOfGyrationY(concrete, reinforcement, MySetup.ModulusType);
			
			//NEN Rm
			var cuttingForceLoad = loads.GetInternalForces(combiType, LoadType.CuttingM1);
			var cuttingForceLoad2 = loads.GetInternalForces(combiType, LoadType.CuttingM2);
			// End moments are set only when cutting loads exist; otherwise M01 and M02 keep the
			// values already on the result.
			if (cuttingForceLoad != null)
			{
				result.M01 = cuttingForceLoad.My;
			}
			if (cuttingForceLoad2 != null)
			{
				result.M02 = cuttingForceLoad2.My;
			}
		}

		protected internal virtual void SetCalcDataZ<T>(IColumnDataEc2 columnData, ILoadsInSection loads,
			CombinationType combiType, IEnumerable<ICssPolygonCompModel> concrete, IEnumerable<IReinforcementComponent> reinforcement, T result)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			// Mirrors SetCalcDataY for Z, using Mz moments, the Z length and bracing, and the
			// extent at 0 degrees.
			result.Direction = BucklingDirection.Z;
			var design = loads.GetInternalForces(combiType);//statick is not required from OR3
			var statickForces = loads.GetInternalForces(CombinationType.Statick, LoadType.N);
			result.Med1 = design.Mz;
			result.Med1qp = statickForces == null ? double.NaN : statickForces.Mz;
			result.L0 = columnData.GetEffectiveLengthZ();
			result.M = columnData.NumberOfVerticalMembersZ;
			result.Braced = columnData.BracedZ;
			CssModelOperations.GetMinMaxCoordinate(concrete, 0d, out double min, out double max);
			result.CssHeigth = max - min;
			result.Rg = GeomImperfectionEc2.GetRadiusOfGyrationZ(concrete, reinforcement, MySetup.ModulusType);

			//NEN Rm
			var cuttingForceLoad = loads.GetInternalForces(combiType, LoadType.CuttingM1);
			var cuttingForceLoad2 = loads.GetInternalForces(combiType, LoadType.CuttingM2);
			if (cuttingForceLoad != null)
			{
				result.M01 = cuttingForceLoad.Mz;
			}
			if (cuttingForceLoad2 != null)
			{
				result.M02 = cuttingForceLoad2.Mz;
			}
		}

		protected internal virtual void SetCalcData1<T>(IColumnDataEc2 columnData, ILoadsInSection loads,
			CombinationType combiType, IEnumerable<ICssPolygonCompModel> concrete, IEnumerable<IReinforcementComponent> reinforcement,
			SectModelCalcChar chars, double angle, T result)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			
			result.Direction = BucklingDirection.Y;
			// Design and quasi-permanent forces are rotated by −angle into the principal axes
			// before their My is read.
			var design = loads.GetInternalForces(combiType).RotateByX(-angle);//statick is not required from OR3
			var statickForces = loads.GetInternalForces(CombinationType.Statick, LoadType.N);
			var statickForcesOrg = statickForces;
			if (statickForces != null)
			{
				statickForcesOrg = statickForces.RotateByX(-angle);
			}
			result.Med1 = design.My;
			result.Med1qp = statickForcesOrg == null ? double.NaN : statickForcesOrg.My;
			// Both principal directions share one effective length, member count and bracing
			// value.
			result.L0 = columnData.GetEffectiveLength12();
			result.M = columnData.GetNumberOfVerticalMembers12();
			result.Braced = columnData.GetBraced12();
			// The extent is measured at 90 degrees plus the principal angle, and Rg comes from the
			// rotated characteristics.
			CssModelOperations.GetMinMaxCoordinate(concrete, 90 + Conversions.RadiansToDegrees(angle), out var min, out var max);
			result.CssHeigth = max - min;
			result.Rg = chars.Rgy;
			
			//NEN
			var cuttingForceLoad = loads.GetInternalForces(combiType, LoadType.CuttingM1);
			var cuttingForceLoad2 = loads.GetInternalForces(combiType, LoadType.CuttingM2);
			if (cuttingForceLoad != null)
			{
				// End moments are rotated the same way, so rm uses principal-axis moments.
				result.M01 = cuttingForceLoad.RotateByX(-angle).My;
			}
			if (cuttingForceLoad2 != null)
			{
				result.M02 = cuttingForceLoad2.RotateByX(-angle).My;
			}
		}

		protected internal virtual void SetCalcData2<T>(IColumnDataEc2 columnData, ILoadsInSection loads,
			CombinationType combiType, IEnumerable<ICssPolygonCompModel> concrete, IEnumerable<IReinforcementComponent> reinforcement,
			SectModelCalcChar chars, double angle, T result)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
		{
			
			result.Direction = BucklingDirection.Z;
			// For the second principal direction the rotation is the same, but Mz is read and the
			// extent is measured at the principal angle itself.
			var design = loads.GetInternalForces(combiType).RotateByX(-angle);
			var statickForces = loads.GetInternalForces(CombinationType.Statick, LoadType.N);
			var statickForcesOrg = statickForces;
			if (statickForces != null)
			{
				statickForcesOrg = statickForces.RotateByX(-angle);
			}

			result.Med1 = design.Mz;
			result.Med1qp = statickForcesOrg == null ? double.NaN : statickForcesOrg.Mz;
			result.L0 = columnData.GetEffectiveLength12();
			result.M = columnData.GetNumberOfVerticalMembers12();
			result.Braced = columnData.GetBraced12();
			CssModelOperations.GetMinMaxCoordinate(concrete, Conversions.RadiansToDegrees(angle), out var min, out var max);
			result.CssHeigth = max - min;
			result.Rg = chars.Rgz;
			
			//NEN
			var cuttingForceLoad = loads.GetInternalForces(combiType, LoadType.CuttingM1);
			var cuttingForceLoad2 = loads.GetInternalForces(combiType, LoadType.CuttingM2);
			if (cuttingForceLoad != null)
			{
				result.M01 = cuttingForceLoad.RotateByX(-angle).Mz;
			}
			if (cuttingForceLoad2 != null)
			{
				result.M02 = cuttingForceLoad2.RotateByX(-angle).Mz;
			}
		}

		protected internal virtual bool ValidateMinGeomReinfRatio(double reinfArea, double concreteArea, IResultCheckBase result)
		{
			// The base version accepts every ratio; an override that returns false ends
			// CalculateInternal early.
			return true;
		}

		/// <summary>
		/// Builds fresh Y and Z results from the design force and the user-entered imperfection and
		/// second-order loads. Rg, L0, LambdaLim, EccMin and notices are kept from the computed
		/// results.
		/// </summary>
		protected static IResultCheckBase UserEffect<T>(CombinationType combinationType, ILoadsInSection loads, InternalForce designForce, ResSecondOrderEffectEc2 result,
			ResSlendernessEc2 resultY, ResSlendernessEc2 resultZ)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
		{
			var loadForceY = loads.GetInternalForces(combinationType, LoadType.ImpForceM1y);
			var loadForceZ = loads.GetInternalForces(combinationType, LoadType.ImpForceM1z);

			T resultY2 = new T
			{
				Ned = designForce.N,
				Med1 = designForce.My,
				Rg = resultY.Rg,
				L0 = (resultY as IResGeomImperfectionEc2OneDir).L0,
				LambdaLim = resultY.LambdaLim,
				EccMin = (resultY as IResGeomImperfectionEc2OneDir).EccMin
			};

			T resultZ2 = new T
			{
				Ned = designForce.N,
				Med1 = designForce.Mz,
				Rg = resultZ.Rg,
				L0 = (resultZ as IResGeomImperfectionEc2OneDir).L0,
				LambdaLim = resultZ.LambdaLim,
				EccMin = (resultZ as IResGeomImperfectionEc2OneDir).EccMin
			};


			foreach (var ncu in (resultY as IResGeomImperfectionEc2OneDir).NonConformityInSection.Items)
				resultY2.NonConformityInSection.AddNonConformity(ncu);

			foreach (var ncu in (resultZ as IResGeomImperfectionEc2OneDir).NonConformityInSection.Items)
				resultZ2.NonConformityInSection.AddNonConformity(ncu);

			result.TotalDesignForce = new InternalForce(designForce);

			if (loadForceY != null)
			{
				// Eccentricities are −M/N, and zero axial force sets them to zero.
				if (designForce.N.IsZero(1.0E-9))
				{
					resultY2.Ecci = resultY2.EccDiff = 0;
					resultZ2.Ecci = resultZ2.EccDiff = 0;
				}
				else
				{
					resultY2.Ecci = resultY2.EccDiff = loadForceY.My / -designForce.N;
					resultZ2.Ecci = resultZ2.EccDiff = loadForceY.Mz / -designForce.N;
				}
				// The magnitude of each extra moment is added in the direction given by Tools.Sign
				// of the current total.
				result.TotalDesignForce.My += Math.Abs(loadForceY.My) * Tools.Sign(result.TotalDesignForce.My);
				result.TotalDesignForce.Mz += Math.Abs(loadForceY.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
			}

			if (loadForceZ != null)
			{
				// The second load type gives the second-order eccentricities in the same way.
				if (designForce.N.IsZero(1.0E-9))
				{
					resultY2.Ecc2 = 0;
					resultZ2.Ecc2 = 0;
				}
				else
				{
					resultY2.Ecc2 = loadForceZ.My / -designForce.N;
					resultZ2.Ecc2 = loadForceZ.Mz / -designForce.N;
				}
				result.TotalDesignForce.My += Math.Abs(loadForceZ.My) * Tools.Sign(result.TotalDesignForce.My);
				result.TotalDesignForce.Mz += Math.Abs(loadForceZ.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
			}

			result.ResultDataY = resultY2;
			result.ResultDataZ = resultZ2;

			return result;
		}

		/// <summary>
		/// Built the same way as UserEffect, but fi carries rotated-back imperfection moments and
		/// f2 second-order moments, and no notices are copied.
		/// </summary>
		protected static IResultCheckBase TransformBack<T>(CombinationType combinationType, InternalForce fi, InternalForce f2, InternalForce designForce, ResSecondOrderEffectEc2 result,
			ResSlendernessEc2 resultY, ResSlendernessEc2 resultZ)
			where T : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
		{
			T resultY2 = new T
			{
				Ned = designForce.N,
				Med1 = designForce.My,
				Rg = resultY.Rg,
				L0 = (resultY as IResGeomImperfectionEc2OneDir).L0,
				LambdaLim = resultY.LambdaLim,
				EccMin = (resultY as IResGeomImperfectionEc2OneDir).EccMin
			};

			T resultZ2 = new T
			{
				Ned = designForce.N,
				Med1 = designForce.Mz,
				Rg = resultZ.Rg,
				L0 = (resultZ as IResGeomImperfectionEc2OneDir).L0,
				LambdaLim = resultZ.LambdaLim,
				EccMin = (resultZ as IResGeomImperfectionEc2OneDir).EccMin
			};


			result.TotalDesignForce = new InternalForce(designForce);

			if (fi != null)
			{
				if (designForce.N.IsZero(1.0E-9))
				{
					resultY2.Ecci = resultY2.EccDiff = 0;
					resultZ2.Ecci = resultZ2.EccDiff = 0;
				}
				else
				{
					resultY2.Ecci = resultY2.EccDiff = fi.My / -designForce.N;
					resultZ2.Ecci = resultZ2.EccDiff = fi.Mz / -designForce.N;
				}
				result.TotalDesignForce.My += Math.Abs(fi.My) * Tools.Sign(result.TotalDesignForce.My);
				result.TotalDesignForce.Mz += Math.Abs(fi.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
			}

			if (f2 != null)
			{
				if (designForce.N.IsZero(1.0E-9))
				{
					resultY2.Ecc2 = 0;
					resultZ2.Ecc2 = 0;
				}
				else
				{
					resultY2.Ecc2 = f2.My / -designForce.N;
					resultZ2.Ecc2 = f2.Mz / -designForce.N;
				}
				result.TotalDesignForce.My += Math.Abs(f2.My) * Tools.Sign(result.TotalDesignForce.My);
				result.TotalDesignForce.Mz += Math.Abs(f2.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
			}

			result.ResultDataY = resultY2;
			result.ResultDataZ = resultZ2;

			return result;
		}
		#endregion

		protected IReinforcedSectModel GetModel(IReinforcedSection reinfSection, MatDiagramConcreteParam matDiagramConcreteParam, CombinationType combinationType)
		{
			// The model type follows the code type and combination; EN and ENV combinations
			// outside the listed ones keep the ULS model.
			var modelType = ReinfSectModelType.UltimateLimitState;
			switch (MyProjectDataConcrete.CodeType)
			{
				case EC2CodeType.EN:
				case EC2CodeType.ENV:
					switch (combinationType)
					{
						case CombinationType.UlsFundamental:
							modelType = ReinfSectModelType.UltimateLimitState;
							break;
						case CombinationType.UlsAccidental:
							modelType = ReinfSectModelType.AccidentalLimitState;
							break;
						case CombinationType.UlsFire:
						case CombinationType.UlsFireAccidental:
							modelType = ReinfSectModelType.FireResistance;
							break;
					}
					break;
				// SIA uses its own model types for the same combinations and also falls back to
				// the ULS type.
				case EC2CodeType.SIA:
					if (combinationType == CombinationType.UlsFundamental)
					{
						modelType = ReinfSectModelType.UltimateLimitStateSia;
					}
					if (combinationType == CombinationType.UlsAccidental)
					{
						modelType = ReinfSectModelType.AccidentalLimitStateSia;
					}
					if (combinationType == CombinationType.UlsFire || combinationType == CombinationType.UlsFireAccidental)
					{
						modelType = ReinfSectModelType.FireResistanceSia;
					}
					break;
				// Other code types are not supported and throw NotImplementedException.
				default:
					throw new NotImplementedException();
			}

			return ModelFactory.GetModel(modelType, reinfSection, matDiagramConcreteParam, false);
		}

		private static void RecalcEcc(IResSecondOrderEffectOneDirEc2 resultY, IResSecondOrderEffectOneDirEc2 resultZ, ResBiaxialBendingEc2 resultBiax)
		{
			// Absolute first-order, imperfection and second-order eccentricities feed RecalcE0 and
			// RecalcE2, and the sign of each direction's Ecc11 is applied afterwards.
			var eccTot1iy = Math.Abs(resultY.Ecc11);
			var eccTot1iz = Math.Abs(resultZ.Ecc11);

			var eccDiffy = Math.Abs((resultY as IResGeomImperfectionEc2OneDir).EccDiff);
			var eccDiffz = Math.Abs((resultZ as IResGeomImperfectionEc2OneDir).EccDiff);

			var e2y = Math.Abs(resultY.Ecc2);
			var e2z = Math.Abs(resultZ.Ecc2);

			// The second call swaps the argument order, so each direction is treated as "y" and
			// the other as "z".
			resultBiax.EccTot1iz = RecalcE0(eccTot1iy, eccTot1iz, eccDiffy, eccDiffz, resultY.EccTot1i, resultY.Lambda, resultZ.Lambda) * Tools.Sign(resultY.Ecc11);
			resultBiax.EccTot1iy = RecalcE0(eccTot1iz, eccTot1iy, eccDiffz, eccDiffy, resultZ.EccTot1i, resultZ.Lambda, resultY.Lambda) * Tools.Sign(resultZ.Ecc11);
			resultBiax.Ecc2z = RecalcE2(e2y, e2z, eccTot1iy, eccTot1iz, resultY.Lambda, resultZ.Lambda) * Tools.Sign(resultY.Ecc11);
			resultBiax.Ecc2y = RecalcE2(e2z, e2y, eccTot1iz, eccTot1iy, resultZ.Lambda, resultY.Lambda) * Tools.Sign(resultZ.Ecc11);

			// Minimal eccentricities are assigned crosswise, as in CheckBiaxialBending.
			resultBiax.EccMiny = resultZ.EccMin;
			resultBiax.EccMinz = resultY.EccMin;
			resultBiax.MinEccentricity = resultY.MinEccentricity;
		}

		static double RecalcE0(double e0y, double e0z, double eiy, double eiz, double e0min, double lambday, double lambdaz)
		{
			// Takes the larger of the own-direction value and a value redistributed by the
			// direction of the eccentricity. The own value includes the imperfection only when
			// this direction is at least as slender.
			double curvature = Math.Max(e0y, e0min);

			if (lambday > lambdaz || (lambday - lambdaz).IsZero(1E-9))
			{
				curvature = Math.Max(e0y + eiy, e0min);
			}

			var e0curve = 0d;
			if (!e0y.IsZero(1E-9) || !e0z.IsZero(1E-9))
			{
				// Example: e0y 0.03, e0z 0.04, imperfections 0.01 and 0.02, e0min 0.02, and
				// lambday 60 > 40. The own value is 0.04 and the redistributed one is 0.03 +
				// 0.02·0.03/0.05 = 0.042, so 0.042 is returned.
				e0curve = Math.Max(e0y + Math.Max(eiy, eiz) * e0y / Math.Pow(Math.Pow(e0y, 2) + Math.Pow(e0z, 2), 0.5), e0min);
			}

			return Math.Max(curvature, e0curve);
		}

		static double RecalcE2(double e2y, double e2z, double e0y, double e0z, double lambday, double lambdaz)
		{
			var curvature = 0d;
			// The own second-order eccentricity counts only when this direction is at least as
			// slender; otherwise the own value starts at zero.
			if (lambday > lambdaz || (lambday - lambdaz).IsZero(1E-9))
			{
				curvature = e2y;
			}

			var e0curve = 0d;
			if (!e0y.IsZero(1E-9) || !e0z.IsZero(1E-9))
			{
				// Infinite second-order eccentricities are passed through unchanged instead of
				// being scaled.
				if (double.IsInfinity(e2y))
				{
					e0curve = e2y;
				}
				else if (double.IsInfinity(e2z))
				{
					e0curve = e2z;
				}
				else
				{
					// Example: e2 of 0.05 and 0.03 with e0 of 0.03 and 0.04 gives 0.05·0.6 = 0.03.
					e0curve = Math.Max(e2y, e2z) * e0y / Math.Pow(Math.Pow(e0y, 2) + Math.Pow(e0z, 2), 0.5);
				}
			}

			return Math.Max(curvature, e0curve);
		}

		[Obsolete]
		void ApplyMinimalEccentricityMaxSlenderness<T>(IEnumerable<ICssPolygonCompModel> concrete, InternalForce designForce, ResSecondOrderEffectEc2 result,
				T resultY, T resultZ, ref double my, ref double mz)
			where T : IResSecondOrderEffectOneDirEc2, IResGeomImperfectionEc2OneDir
		{
			var modelType = MySetup.ModulusType;
			var lambdaY = resultY.L0 / GeomImperfectionEc2.GetRadiusOfGyrationY(concrete, null, modelType);
			var lambdaZ = resultZ.L0 / GeomImperfectionEc2.GetRadiusOfGyrationZ(concrete, null, modelType);
			
			var e0min = Math.Max(Math.Abs(result.ResultDataY.EccMin), Math.Abs(result.ResultDataZ.EccMin));
			var minMoment = designForce.N * e0min;
			
			//SIA 262
			if (lambdaY < lambdaZ)
			{
				if (Math.Abs(mz) < Math.Abs(minMoment))
				{
					double sign = mz.IsZero(1E-9) ? 1 : Math.Sign(mz);
					mz = minMoment * sign;
					resultZ.EccTot = e0min * sign;

					result.CalculatedEffects |= ColumnsCalculatedEffects.MinimalEccentricity;

					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(MinimumEccentricityCalculated).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
			}
			//SIA 263
			else
			{
				if (Math.Abs(my) < Math.Abs(minMoment))
				{
					double sign = my.IsZero(1E-9) ? 1 : Math.Sign(my);
					my = minMoment * sign;
					resultY.EccTot = e0min * sign;

					result.CalculatedEffects |= ColumnsCalculatedEffects.MinimalEccentricity;

					INonConformity nc = (MySetup as IConcSetup).NonConformity.GetNonConformityIssue(typeof(MinimumEccentricityCalculated).GUID).GetNonConformity();
					result.NonConformityInSection.AddNonConformity(nc);
				}
			}
		}
	}
}
