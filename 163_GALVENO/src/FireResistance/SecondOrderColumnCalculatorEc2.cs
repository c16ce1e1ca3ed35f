/*
 * Works out second-order and geometric-imperfection effects for a reinforced concrete column
 * section under one load combination, following EN 1992 rules chosen through the setup's national
 * annex and code type. CalculateSecondOrderEffects drives the work: it builds the reinforced
 * section model, finds the creep coefficient and the principal-axis angle, fills one slenderness
 * result per bending axis, sets imperfections and minimum eccentricity through CategorizeCheck,
 * passes each axis to the subclass's ApplyAxialLoadEffect, and finally assembles TotalDesignForce.
 * When the section's principal axes are rotated, the per-axis work is repeated in principal axes 1
 * and 2, and the results are rotated back to the global Y/Z axes. Create chooses the concrete
 * subclass, and every step reads the shared MySetup and MyProjectDataConcrete held by the base
 * calculator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Concrete.Calculations;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    /// <summary>
    /// Abstract base for the EC2 column second-order checks. Subclasses supply CreateCheck and the
    /// per-axis ApplyAxialLoadEffect, and this class holds the common pipeline and the slenderness,
    /// creep, stiffness-input and biaxial-eccentricity helpers.
    /// </summary>
    internal abstract class SecondOrderColumnCalculatorEc2 : CalculatorBaseEC2, ICheck, ICombinationCheckFactory
    {
        #region Methods

        /// <summary>
        /// Each subclass implements this to produce the check result for one combination type.
        /// </summary>
        public abstract IResultCheckBase CreateCheck(ICalculationInputParam calcInputParam, CombinationType calcCase);

        /// <summary>
        /// Per-axis hook. It receives one direction's slenderness result after imperfections and
        /// minimum eccentricity are set. ef is non-null only for the CZNational annex.
        /// CalculateSecondOrderEffects calls it for both global axes, again for the principal-axis
        /// copies of a rotated section, and again when imperfections and second-order effects are
        /// both given as values.
        /// </summary>
        protected internal abstract void ApplyAxialLoadEffect<TResSlenderness>(IColumnDataEc2 columnData, bool codeEN1992_2, TResSlenderness resSlenderness, double? ef) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2;

        /// <summary>
        /// Gives the base a new ValidatorEC2 built from the same setup, project data and model
        /// factory, so validation and calculation share one set of inputs.
        /// </summary>
        protected SecondOrderColumnCalculatorEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
        {
        }

        /// <summary>
        /// Factory for the concrete calculator. The annex test runs before the method switch: with
        /// AnnexCode ENNoAnnex and method NominalStiffness, the result is still an
        /// Ec2NominalCurvatureCalculator.
        /// </summary>
        public static SecondOrderColumnCalculatorEc2 Create(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory, SecondOrderEffectMethodEc2 method = SecondOrderEffectMethodEc2.NominalStiffness)
        {
            if (setup.AnnexCode == NationalAnnexCode.ENNoAnnex)
            {
                return new Ec2NominalCurvatureCalculator(setup, projectDataConcrete, projectData, modelFactory);
            }

            switch (method)
            {
                case SecondOrderEffectMethodEc2.NominalStiffness:
                    return new Ec2NominalStiffnessCheck(setup, projectDataConcrete, projectData, modelFactory);
                case SecondOrderEffectMethodEc2.NominalCurvature:
                    return new Ec2NominalCurvatureCalculator(setup, projectDataConcrete, projectData, modelFactory);
                default:
                    // Any method value other than the two listed throws, so a new enum member
                    // needs a case here.
                    throw new ArgumentOutOfRangeException(nameof(method));
            }
        }

        /// <summary>
        /// Computes the slenderness limit λlim for one axis and returns whether Lambda lies below
        /// it. Every intermediate (PhiEf, A, Omega, B, Rm, C, relative normal force, LambdaLim) is
        /// stored on resSlenderness. Lambda, M0ed, Ned, the quasi-permanent values, the end moments
        /// and Braced must already be filled. The code casts resSlenderness to
        /// ResGeomImperfectionEc2OneDir throughout, so the object must also be of that type.
        /// </summary>
        internal bool IsSlendernessBelowLimit(bool calcKrot, SectionInputs matDiagram, ResSlendernessEc2 resSlenderness)
        {
            // Radius of gyration and final creep coefficient are taken from the SectionInputs and
            // overwrite the values the result held.
            resSlenderness.Rg = matDiagram.Rg;
            resSlenderness.PhiInf = matDiagram.PhiInf;

            // Effective creep is worked out only when PhiInf exceeds 2, when Lambda exceeds 75, or
            // when the first-order eccentricity M0ed/(-Ned) is smaller than the section depth
            // CssHeigth. Otherwise CreepIgnored is recorded and PhiEf keeps whatever value the
            // result already carried.
            if (matDiagram.PhiInf > 2.0 || resSlenderness.Lambda > 75.0 || ((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed / (-((ResGeomImperfectionEc2OneDir)resSlenderness).Ned) < ((ResGeomImperfectionEc2OneDir)resSlenderness).CssHeigth)
            {
                // A NaN Nedqp or M0edqp means no quasi-permanent combination exists. In that case
                // the full PhiInf is used and a non-conformity is recorded.
                if (double.IsNaN(resSlenderness.Nedqp) || double.IsNaN(resSlenderness.M0edqp))
                {
                    resSlenderness.PhiEf = matDiagram.PhiInf;
                    var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.EffectiveCreepCoeffCalculationNoQP).GUID).GetNonConformity();
                    ((ResGeomImperfectionEc2OneDir)resSlenderness).NonConformityInSection.AddNonConformity(nci);
                }
                else if (Extension.IsZero(resSlenderness.M0edqp, 1e-6))
                {
                    // A quasi-permanent moment of zero (within 1e-6) gives PhiEf = 0, which makes
                    // A equal to 1.
                    resSlenderness.PhiEf = 0;
                    var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.EffectiveCreepCoeffCalculationZeroQP).GUID).GetNonConformity();
                    ((ResGeomImperfectionEc2OneDir)resSlenderness).NonConformityInSection.AddNonConformity(nci);
                }
                else if (Math.Sign(resSlenderness.M0edqp) != Math.Sign(((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed) || Math.Abs(resSlenderness.M0edqp) > Math.Abs(((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed))
                {
                    // The ratio M0edqp/M0ed is not used when the quasi-permanent moment has the
                    // opposite sign or a larger magnitude. With a non-zero M0ed the full PhiInf is
                    // taken and a non-conformity is recorded.
                    if (!Extension.IsZero(((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed, 1e-6))
                    {
                        var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.EffectiveCreepCoeffCalculation).GUID).GetNonConformity();
                        ((ResGeomImperfectionEc2OneDir)resSlenderness).NonConformityInSection.AddNonConformity(nci);
                        resSlenderness.PhiEf = matDiagram.PhiInf;
                    }
                    else
                    {
                        // This branch is reached only when M0ed is zero within 1e-6, so PhiEf ends
                        // as 0.
                        if (!Extension.IsZero(((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed, 1e-6))
                        {
                            resSlenderness.PhiEf = matDiagram.PhiInf * Math.Abs(resSlenderness.M0edqp / ((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed);
                        }
                        else
                        {
                            resSlenderness.PhiEf = 0;
                        }
                    }
                }
                else
                {
                    // General case: PhiEf = PhiInf·|M0edqp/M0ed|. For example, PhiInf 2.5, M0edqp
                    // 40 and M0ed 100 give PhiEf 1.0. A zero M0ed gives 0 rather than a division.
                    if (!Extension.IsZero(((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed, 1e-6))
                    {
                        resSlenderness.PhiEf = matDiagram.PhiInf * Math.Abs(resSlenderness.M0edqp / ((ResGeomImperfectionEc2OneDir)resSlenderness).M0ed);
                    }
                    else
                    {
                        resSlenderness.PhiEf = 0;
                    }
                }
            }
            else
            {
                var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.CreepIgnored).GUID).GetNonConformity();
                ((ResGeomImperfectionEc2OneDir)resSlenderness).NonConformityInSection.AddNonConformity(nci);
            }

            // A = 1/(1+0.2·PhiEf), so PhiEf 1.0 gives A ≈ 0.833. Omega is the mechanical
            // reinforcement ratio As·fyd/(Ac·fcd), and B = √(1+2·Omega), so Omega 0.105 gives B ≈
            // 1.1.
            resSlenderness.A = 1 / (1 + 0.2 * resSlenderness.PhiEf);
            resSlenderness.Omega = matDiagram.As * matDiagram.Fyd / (matDiagram.Ac * matDiagram.Fcd);
            resSlenderness.B = Math.Sqrt(1 + 2 * resSlenderness.Omega);

            // rm is the end-moment ratio that sets C = 1.7 − rm. Unbraced axes keep rm = 1, which
            // gives C = 0.7.
            double rm = 1;
            if (!resSlenderness.Braced)
            {
                rm = 1;
            }
            else if (Extension.IsZero(resSlenderness.M01, 1e-3) && Extension.IsZero(resSlenderness.M02, 1e-3))
            {
                // With both end moments zero, rm = 1, so C = 0.7.
                rm = 1;
            }
            else
            {
                // Orders the end moments so that m02 has the larger magnitude, then takes rm =
                // m01/m02, forced negative when the signs differ. M01 30 and M02 60 give rm 0.5
                // and C 1.2. M01 −60 and M02 30 swap to m01 30 and m02 −60, giving rm −0.5 and C
                // 2.2.
                double m01 = resSlenderness.M01;
                double m02 = resSlenderness.M02;
                if (Math.Abs(m02) < Math.Abs(m01))
                    Tools.Swap(ref m02, ref m01);

                rm = m01 / m02;
                if (!(Math.Sign(m01) == Math.Sign(m02)))
                    rm = -Math.Abs(rm);
            }

            resSlenderness.Rm = rm;
            resSlenderness.C = 1.7 - rm;

            // Relative normal force n = |Ned/(Ac·fcd)|. With Ned 0, n is 0, and the general
            // formula below divides by zero, which gives an infinite λlim.
            resSlenderness.RelNormalForce = Math.Abs(((ResGeomImperfectionEc2OneDir)resSlenderness).Ned / (matDiagram.Ac * matDiagram.Fcd));

            // General limit λlim = 20·A·B·C/√n. With A 0.714, B 1.1, C 0.7 and n 0.25, λlim is
            // about 22.0.
            resSlenderness.LambdaLim = 20 * resSlenderness.A * resSlenderness.B * resSlenderness.C / Math.Sqrt(resSlenderness.RelNormalForce);

            // For the DA and DANoAnnex annexes, n ≥ 0.41 fixes λlim at 25. Otherwise the general
            // value is capped at 75.
            if (MySetup.AnnexCode == NationalAnnexCode.DANoAnnex || MySetup.AnnexCode == NationalAnnexCode.DA)
            {
                if (resSlenderness.RelNormalForce.IsGreaterOrEqual(0.41))
                    resSlenderness.LambdaLim = 25;
                else
                    resSlenderness.LambdaLim = Math.Min(resSlenderness.LambdaLim, 75);
            }

            // ENNoAnnex replaces the general formula entirely: λlim is 25 when n ≥ 0.41 and 16/√n
            // otherwise. n 0.25 gives 32, and at n 0.41 both branches give about 25.
            if (MySetup.AnnexCode == NationalAnnexCode.ENNoAnnex)
            {
                if (resSlenderness.RelNormalForce.IsGreaterOrEqual(0.41))
                    resSlenderness.LambdaLim = 25;
                else
                    resSlenderness.LambdaLim = 16 / Math.Sqrt(resSlenderness.RelNormalForce);
            }

            // The result is true only when Lambda is strictly below λlim; equality counts as not
            // below. calcKrot only controls whether the outcome is recorded, with a separate issue
            // for the OutOfPlaneHorizontal direction.
            if (resSlenderness.Lambda < resSlenderness.LambdaLim)
            {
                if (calcKrot)
                {
                    var guid = resSlenderness.Direction == BucklingDirection.OutOfPlaneHorizontal ? typeof(GALVENO.Services.NonConformity.Concrete.Ec2.LimSlendernessSatisfyZ).GUID : typeof(GALVENO.Services.NonConformity.Concrete.Ec2.LimSlendernessSatisfy).GUID;
                    var nci = MySetup.NonConformity.GetNonConformityIssue(guid).GetNonConformity();
                    ((ResGeomImperfectionEc2OneDir)resSlenderness).NonConformityInSection.AddNonConformity(nci);
                }
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns true for every input; neither argument is read.
        /// </summary>
        internal bool ShouldCheckSlenderness(SectionInputs matDiagram, ResSlendernessEc2 resSlenderness)
        {
            return true;
        }


        /// <summary>
        /// Sets minimum eccentricity and geometric imperfections on the Y and Z results. When
        /// quasi-permanent forces exist, it also derives the quasi-permanent first-order
        /// eccentricities. It returns the union of both axes' effect flags. angle is passed to
        /// DistributeEccentricities, so the same routine serves both global and principal axes.
        /// </summary>
        private ColumnsCalculatedEffects CategorizeCheck(IEnumerable<ICssPolygonCompModel> cssModel, bool imperfectionsULS, bool imperfectionsSLS, bool calcKrot, ImperfectionDirection imperfDir, bool codeEN1992_2, double angle, ResGeomImperfectionEc2OneDir y, ResGeomImperfectionEc2OneDir z)
        {
            bool calcImperf = false;

            // The setup's minimum-eccentricity mode decides calcImperf, which is passed on as
            // ignoreMinimum. Force2ndOrderEffect always zeroes EccMin. Auto zeroes it only when
            // either axis has a non-zero first-order moment. Any other mode keeps the minimum.
            MinimumEccentricity minEc = MySetup.GetNA_MinimumEccentricity(0, out _);
            calcImperf = false;
            y.MinEccentricity = minEc;
            z.MinEccentricity = minEc;
            if (minEc == MinimumEccentricity.Force2ndOrderEffect)
            {
                calcImperf = true;
            }
            else if (minEc == MinimumEccentricity.Auto)
            {
                if (!Extension.IsZero(y.Med1, 1e-6) || !Extension.IsZero(z.Med1, 1e-6))
                {
                    calcImperf = true;
                }

                // In Auto mode the resolved choice is written back to both results, so later steps
                // see Force2ndOrderEffect or Force1stOrderEffect instead of Auto.
                y.MinEccentricity = calcImperf ? MinimumEccentricity.Force2ndOrderEffect : MinimumEccentricity.Force1stOrderEffect;
                z.MinEccentricity = calcImperf ? MinimumEccentricity.Force2ndOrderEffect : MinimumEccentricity.Force1stOrderEffect;
            }

            ColumnsCalculatedEffects res = ApplyMinimumEccentricity(y, imperfectionsULS, codeEN1992_2, calcImperf);
            ColumnsCalculatedEffects res2 = ApplyMinimumEccentricity(z, imperfectionsULS, codeEN1992_2, calcImperf);

            // Shares the eccentricities between the two axes using the section, the imperfection
            // direction, the angle and the flags from both ApplyMinimumEccentricity calls.
            GeometricImperfectionCalculatorEc2.DistributeEccentricities(cssModel, y, z, imperfDir, MySetup, angle, res, res2);

            // Each quasi-permanent copy is a clone with EccMin and EccDiff cleared and Ned/Med1
            // replaced by the quasi-permanent values. SLS imperfections are applied only when
            // imperfectionsSLS is set. A NaN Nedqp leaves the copy null.
            ResGeomImperfectionEc2OneDir qpY = null;
            ResSlendernessEc2 yres = y as ResSlendernessEc2;
            if (yres != null && !double.IsNaN(yres.Nedqp))
            {
                qpY = y.Clone() as ResGeomImperfectionEc2OneDir;
                qpY.EccMin = qpY.EccDiff = 0;
                qpY.Ned = yres.Nedqp;
                qpY.Med1 = yres.Med1qp;
                if (imperfectionsSLS)
                {
                    GeometricImperfectionCalculatorEc2.ApplyGeometricImperfection(qpY, MySetup, codeEN1992_2);
                }
            }

            ResGeomImperfectionEc2OneDir qpZ = null;
            ResSlendernessEc2 zres = z as ResSlendernessEc2;
            if (zres != null && !double.IsNaN(zres.Nedqp))
            {
                qpZ = z.Clone() as ResGeomImperfectionEc2OneDir;
                qpZ.EccMin = qpZ.EccDiff = 0;
                qpZ.Ned = zres.Nedqp;
                qpZ.Med1 = zres.Med1qp;
                if (imperfectionsSLS)
                {
                    GeometricImperfectionCalculatorEc2.ApplyGeometricImperfection(qpZ, MySetup, codeEN1992_2);
                }
            }
            // The quasi-permanent distribution runs only when both axes have copies, and it
            // contributes no effect flags.
            if (qpY != null && qpZ != null)
            {
                GeometricImperfectionCalculatorEc2.DistributeEccentricities(cssModel, qpY, qpZ, imperfDir, MySetup, angle, ColumnsCalculatedEffects.None, ColumnsCalculatedEffects.None);

                // An infinite quasi-permanent eccentricity, which comes from zero axial force,
                // becomes 0 when Med1 is also zero within 1e-9. Otherwise it stays infinite.
                yres.EccTot1iQp = double.IsInfinity(qpY.EccTot1i) ? Extension.IsZero(qpY.Med1, 1e-9) ? 0 : qpY.EccTot1i : qpY.EccTot1i;
                zres.EccTot1iQp = double.IsInfinity(qpZ.EccTot1i) ? Extension.IsZero(qpZ.Med1, 1e-9) ? 0 : qpZ.EccTot1i : qpZ.EccTot1i;

                // If Nedqp is zero and the eccentricity is still infinite, EccTot1iQp holds the
                // quasi-permanent moment Med1 itself instead of an eccentricity.
                if (Extension.IsZero(yres.Nedqp, 1e-9))
                {
                    if (double.IsInfinity(yres.EccTot1iQp))
                        yres.EccTot1iQp = qpY.Med1;
                }

                if (Extension.IsZero(zres.Nedqp, 1e-9))
                {
                    if (double.IsInfinity(zres.EccTot1iQp))
                        zres.EccTot1iQp = qpZ.Med1;
                }
            }
            // Bitwise OR, so GeometricImperfection is reported if either axis applied it.
            return res | res2;
        }

        /// <summary>
        /// Main routine for one combination. It returns resSecond with an empty TotalDesignForce
        /// when the combination has no forces, and null when no section model can be built. It
        /// returns resSecond unchanged when the ideal area is zero or ShouldProceedWithCheck
        /// declines. Otherwise it fills both axes, applies imperfections and second-order effects,
        /// and sets TotalDesignForce and ResultDataY/Z, plus ResultData1/2 and the biaxial results
        /// for rotated sections.
        /// </summary>
        protected internal IResultCheckBase CalculateSecondOrderEffects<TResSlenderness>(ICalculationInputParam calcInputParam, CombinationType calcCase) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
        {
            IConcreteMemberDataEc2 memberData = calcInputParam.MemberData as IConcreteMemberDataEc2;
            IColumnDataEc2 columnData = memberData.GetColumnData(calcInputParam.DesignMemberSpanIndex) as IColumnDataEc2;

            InputValue impInput = columnData.ImperfectionsInput;
            InputValue seconInput = columnData.SecondOrderEffectInput;

            ILoadsInSection internalForces = calcInputParam.InternalForces;

            InternalForce intForce = internalForces.GetInternalForces(calcCase);

            // The ENNoAnnex annex always reports NominalCurvature as its method, matching the
            // calculator that Create returns for it.
            ResSecondOrderEffectEc2 resSecond = new ResSecondOrderEffectEc2(calcCase)
            {
                CalculatorId = this.GetType().GUID,
                Method = MySetup.AnnexCode == NationalAnnexCode.ENNoAnnex ? SecondOrderEffectMethodEc2.NominalCurvature : columnData.SecondOrderEffectMethod,
                LinearForce = intForce,
                TotalDesignForce = intForce,
                ImperfectionsInput = impInput,
                SecondOrderEffectInput = seconInput,
                CalculatedEffects = ColumnsCalculatedEffects.None,
            };

            // With no forces for this combination, the result is returned at once with a zeroed
            // total force.
            if (intForce == null)
            {
                resSecond.TotalDesignForce = new InternalForce();
                return resSecond;
            }

            double lenghOfCmp = 0;

            // A zero axial force raises NormalForceIsZero only when second-order effects or ULS
            // imperfections are requested, and the calculation carries on.
            if (intForce.N == 0)
            {
                if (columnData.Calculation2ndOrderEffect || columnData.GeometricImperfectionsULS)
                {
                    var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.NormalForceIsZero).GUID).GetNonConformity();
                    resSecond.NonConformityInSection.AddNonConformity(nci);
                }

            }


            MatDiagramConcreteParam matDParam = new MatDiagramConcreteParam(calcInputParam.MemberData, calcInputParam.DesignMemberTimeAxisIndex, calcInputParam.CheckTime, calcInputParam.Section, null);

            IReinforcedSectModel model = CreateReinforcedSectionModel(calcInputParam.ReinfSection, matDParam, calcCase);
            if (model == null)
                return null;

            // asTotal is the reinforcement area and Area is the ideal section area. A zero Area
            // returns before anything divides by it.
            double asTotal = model.GetArea<IReinforcementComponent>();
            double Area = model.GetIdealArea();
            if (Area.IsZero(1e-9))
            {
                return resSecond;
            }
            else
            {
                // Virtual gate for derived checks; the base version always proceeds.
                if (!ShouldProceedWithCheck(asTotal, Area, resSecond))
                    return resSecond;
            }

            var internalForcesNoQp = internalForces.GetInternalForces(CombinationType.SLSQuasi);   //returns null if not available

            IEnumerable<ICssPolygonCompModel> cssModelComp = model.Items.OfType<ICssPolygonCompModel>();
            IEnumerable<IReinforcementComponent> cssModelRein = model.Items.OfType<IReinforcementComponent>();

            TResSlenderness resSlenderY = new TResSlenderness();
            // A creep value given by the user is paired with a time of 28 days. Otherwise the
            // creep calculator evaluates PhiInf at the design working life in years. That time,
            // lenghOfCmp, is also passed to ApplyColumnData and to the concrete strength lookup.
            if (memberData.CreepCoeffInfinityValue == InputValue.Value)
            {
                lenghOfCmp = GALVENO.Mathematics.Conversions.DaysToSystem(28);
                resSlenderY.PhiInf = memberData.CreepCoeffInfinity;
            }
            else
            {
                var creepCalc = CreepAndShrinkageCoeffCalculatorEc2.GetCalculatorObject(MyProjectDataConcrete.CodeType, MySetup.AnnexCode);
                lenghOfCmp = GALVENO.Mathematics.Conversions.YearsToSystem((double)MyProjectDataConcrete.DesignWorkingLife);
                creepCalc.SetItems(cssModelComp, MySetup.NA_3_1_4_5_NCI_InnerPerimeter());
                resSlenderY.PhiInf = creepCalc.CalculateCreepCoefficient(lenghOfCmp, calcInputParam.CheckTime, MySetup.EndOfCuring, memberData.RelativeHumidity, MySetup.UseGammalt, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            }

            resSecond.MainAxesAngle = 0;
            List<ISectCompModel> sectComponents = cssModelComp.ToList<ISectCompModel>();
            sectComponents.AddRange(cssModelRein.ToList<ISectCompModel>());

            // The ideal characteristics include both concrete and reinforcement. A product moment
            // Dyz beyond 0.001 means the principal axes are rotated and sets MainAxesAngle. With
            // Dyz zero and Iy equal to Iz within 0.001, the section is flagged
            // BiaxiallySymmetrical.
            var idealCharacteristic = CssCharsCalculator.GetIdealCharacteristics(sectComponents, MySetup.ModulusType);
            if (!idealCharacteristic.Dyz.IsZero(0.001))
            {
                double angleConc = GeometricImperfectionCalculatorEc2.GetPrincipalAxesAngle(idealCharacteristic);
                resSecond.MainAxesAngle = angleConc;
            }
            else if (idealCharacteristic.Iy.IsEqual(idealCharacteristic.Iz, 0.001))
            {
                resSecond.BiaxiallySymmetrical = true;
            }

            // ApplyColumnData fills the fields both axes share (Ned, Nedqp, lengths, limit value)
            // before the clone, so resSlenderZ inherits them along with PhiInf. Only after that
            // are the direction-specific fields filled separately.
            ApplyColumnData(columnData, intForce, internalForcesNoQp, Area, asTotal, cssModelComp, cssModelRein, lenghOfCmp, resSlenderY, MyProjectDataConcrete.CodeEN1992_2, calcCase);

            TResSlenderness resSlenderZ = resSlenderY.Clone() as TResSlenderness;

            // An imperfection direction of Next on the column means the direction is taken from
            // the setup.
            ImperfectionDirection imperfDir = columnData.ImperfectionDirection == ImperfectionDirection.Next ? MySetup.ImperfectionDirection : columnData.ImperfectionDirection;
            ApplyDirectionYData(columnData, internalForces, calcCase, cssModelComp, cssModelRein, resSlenderY);
            ApplyDirectionZData(columnData, internalForces, calcCase, cssModelComp, cssModelRein, resSlenderZ);

            // Biaxial symmetry also needs equal slenderness ratios L0/Rg on the concrete-only
            // section. For example, L0y 4.0 and L0z 6.0 with equal radii clear the flag.
            if (resSecond.BiaxiallySymmetrical)
            {
                SectModelCalcChar idealChar = CssCharsCalculator.GetIdealCharacteristics(cssModelComp, MySetup.ModulusType);

                double kly = resSlenderY.L0 / idealChar.Rgy;
                double klz = resSlenderZ.L0 / idealChar.Rgz;

                if (!kly.IsEqual(klz, 1e-3))
                {
                    resSecond.BiaxiallySymmetrical = false;
                }
            }

            // The first pass always uses angle 0, that is, the global Y/Z axes.
            resSecond.CalculatedEffects = CategorizeCheck(cssModelComp, columnData.GeometricImperfectionsULS,
                columnData.GeometricImperfectionsSLS, columnData.Calculation2ndOrderEffect, imperfDir,
                MyProjectDataConcrete.CodeEN1992_2, 0, resSlenderY, resSlenderZ);

            // Force2ndOrderEffect mode is reported as MinimumEccentricityOff because
            // ApplyMinimumEccentricity zeroed EccMin in that mode.
            MinimumEccentricity minEcc = MySetup.GetNA_MinimumEccentricity(0, out _);
            if (minEcc == MinimumEccentricity.Force2ndOrderEffect)
            {
                var ncMinEcc = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.MinimumEccentricityOff).GUID).GetNonConformity();
                resSecond.NonConformityInSection.AddNonConformity(ncMinEcc);
            }

            // ef is computed only for CZNational, from the weakest concrete's fck and fcd, the
            // lowest reinforcement fyd, Ned and both axes' M01. All other annexes pass null.
            double? ef = null;
            if (MySetup.AnnexCode == NationalAnnexCode.CZNational)
            {
                double fyd = GetDesignYieldStrength(cssModelRein, calcCase);
                GetConcreteDesignStrengths(cssModelComp, lenghOfCmp, MyProjectDataConcrete.CodeEN1992_2, calcCase, out double fck, out double fcd);
                ef = CalculationEC2.Ef(model, Area, fck, fcd, fyd, resSlenderY.Ned, resSlenderY.M01, resSlenderZ.M01, MySetup);
            }

            // Second-order pass for both global axes, each through the subclass hook, once
            // imperfections are in place.
            if (columnData.Calculation2ndOrderEffect)
            {
                ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlenderY, ef);
                ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlenderZ, ef);
                // Sections marked as data for the overall calculation keep their own second-order
                // eccentricities, because AdjustBiaxialEccentricities is skipped for them.
                bool runChecks = true;
                if (calcInputParam.Section != null)
                {
                    var attribute = calcInputParam.Section as IMemberAttributes;
                    var columnSectionAttribute = attribute.GetAttribute<ISectionColumnAttribute>();
                    if (columnSectionAttribute != null)
                        runChecks = !(columnSectionAttribute.IsDataForOverallCalculation);
                }

                if (runChecks)
                {
                    AdjustBiaxialEccentricities(resSlenderY, resSlenderZ, imperfDir, MySetup, 0, resSecond);
                }

                // The flag is set whenever second-order calculation is requested, even when the
                // biaxial adjustment was skipped.
                resSecond.CalculatedEffects |= ColumnsCalculatedEffects.Effect2ndOrder;

                // Under CZNational the nominal-stiffness subclass still calculates but records
                // NominalStiffnessNotPermittedNEN.
                if (MySetup.AnnexCode == NationalAnnexCode.CZNational && this is Ec2NominalStiffnessCheck)
                {
                    var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.NominalStiffnessNotPermittedNEN).GUID).GetNonConformity();
                    resSecond.NonConformityInSection.AddNonConformity(nci);
                }
            }

            // Without a principal-axis rotation, the global results are final and ResultData1/2
            // stay null. A rotated section instead repeats the per-axis work in principal axes 1
            // and 2.
            if (Extension.IsZero(resSecond.MainAxesAngle, 1e-9))
            {
                GeometricImperfectionCalculatorEc2.CheckMinimumEccentricity(MySetup, resSlenderY, resSlenderZ, resSecond);
                resSecond.ResultData1 = null;
                resSecond.ResultData2 = null;
            }
            else
            {
                // Both principal-axis copies start from the Y result. ApplyRotatedYData and
                // ApplyRotatedZData then overwrite the direction, forces, length, depth, Rg and
                // end moments for their own axis.
                TResSlenderness resSlendernessY2 = resSlenderY.Clone() as TResSlenderness;
                TResSlenderness resSlendernessZ2 = resSlenderY.Clone() as TResSlenderness;
                SectModelCalcChar idealCharRot = idealCharacteristic.GetRotated(resSecond.MainAxesAngle) as SectModelCalcChar;
                ApplyRotatedYData(columnData, internalForces, calcCase, cssModelComp, cssModelRein, idealCharRot, resSecond.MainAxesAngle, resSlendernessY2);
                ApplyRotatedZData(columnData, internalForces, calcCase, cssModelComp, cssModelRein, idealCharRot, resSecond.MainAxesAngle, resSlendernessZ2);

                // CalculatedEffects is replaced by the principal-axis pass, not merged with the
                // first pass.
                resSecond.CalculatedEffects = CategorizeCheck(cssModelComp, columnData.GeometricImperfectionsULS,
                    columnData.GeometricImperfectionsSLS, columnData.Calculation2ndOrderEffect, imperfDir,
                    MyProjectDataConcrete.CodeEN1992_2, resSecond.MainAxesAngle, resSlendernessY2, resSlendernessZ2);

                if (columnData.Calculation2ndOrderEffect)
                {
                    ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlendernessY2, ef);
                    ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlendernessZ2, ef);
                    resSecond.CalculatedEffects |= ColumnsCalculatedEffects.Effect2ndOrder;
                }

                GeometricImperfectionCalculatorEc2.CheckMinimumEccentricity(MySetup, resSlendernessY2, resSlendernessZ2, resSecond);

                resSecond.ResultData1 = resSlendernessY2;
                resSecond.ResultData2 = resSlendernessZ2;

                // The part of M0ed beyond the applied moment Med1 in principal axes is rotated by
                // +angle back to global axes. The second-order moments M2 are rotated the same way
                // below.
                InternalForce tfRotationY12 = new InternalForce
                {
                    My = resSlendernessY2.M0ed - resSlendernessY2.Med1,
                    Mz = resSlendernessZ2.M0ed - resSlendernessZ2.Med1,
                    N = 0.0,
                    Mx = 0.0,
                    Qy = 0.0,
                    Qz = 0.0
                }.RotateByX(resSecond.MainAxesAngle);

                InternalForce tfRotation2ndOrder12 = new InternalForce
                {
                    My = resSlendernessY2.M2,
                    Mz = resSlendernessZ2.M2,
                    N = 0.0,
                    Mx = 0.0,
                    Qy = 0.0,
                    Qz = 0.0
                }.RotateByX(resSecond.MainAxesAngle);

                // CombineBiaxialResults turns these global moments into eccentricities on fresh Y
                // and Z results and adds them to intForce. The reassignments keep the typed local
                // references in step with resSecond.
                CombineBiaxialResults<TResSlenderness>(calcCase, tfRotationY12, tfRotation2ndOrder12, intForce, resSecond, resSlenderY, resSlenderZ);
                resSlenderY = resSecond.ResultDataY as TResSlenderness;
                resSlenderZ = resSecond.ResultDataZ as TResSlenderness;
                resSecond.ResultDataY = resSlenderY;
                resSecond.ResultDataZ = resSlenderZ;
            }

            // When imperfections and second-order effects are both user-supplied values, the axis
            // hook runs again and the given forces are read from their load types.
            // TotalDesignForce is then rebuilt from the fresh results' Med rather than from the
            // sums made by CombineAxisResults.
            if (impInput == InputValue.Value && seconInput == InputValue.Value)
            {
                ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlenderY, ef);
                ApplyAxialLoadEffect(columnData, MyProjectDataConcrete.CodeEN1992_2, resSlenderZ, ef);
                var resQP = CombineAxisResults<TResSlenderness>(calcCase, internalForces, intForce, resSecond, resSlenderY, resSlenderZ);

                resSlenderY = resSecond.ResultDataY as TResSlenderness;
                resSlenderZ = resSecond.ResultDataZ as TResSlenderness;
                double medY = resSlenderY.Med;
                double medZ = resSlenderZ.Med;
                resSecond.ResultDataY = resSlenderY;
                resSecond.ResultDataZ = resSlenderZ;

                resSecond.TotalDesignForce = new InternalForce
                {
                    My = medY,
                    Mz = medZ,
                    N = intForce.N,
                    Mx = intForce.Mx,
                    Qy = intForce.Qy,
                    Qz = intForce.Qz
                };
                // resQP is resSecond itself, because CombineAxisResults returns the object it was
                // given.
                return resQP;
            }



            // Normal path: the global-axis results become the reported Y/Z data.
            resSecond.ResultDataY = resSlenderY;
            resSecond.ResultDataZ = resSlenderZ;

            // With second-order effects on and an annex other than ENNoAnnex, the biaxial bending
            // record supplies Medy and Medz. Otherwise each axis's Med is used. N, Mx and the
            // shear forces come from the linear forces.
            if (Extension.IsZero(resSecond.MainAxesAngle, 1e-9))
            {
                if (columnData.Calculation2ndOrderEffect && MySetup.AnnexCode != NationalAnnexCode.ENNoAnnex)
                {
                    resSecond.BiaxialBending = CreateBiaxialBending(resSlenderY, resSlenderZ);
                    resSecond.TotalDesignForce = new InternalForce
                    {
                        My = resSecond.BiaxialBending.Medy,
                        Mz = resSecond.BiaxialBending.Medz,
                        N = intForce.N,
                        Mx = intForce.Mx,
                        Qy = intForce.Qy,
                        Qz = intForce.Qz
                    };
                }

                else
                {
                    resSecond.TotalDesignForce = new InternalForce
                    {
                        My = resSlenderY.Med,
                        Mz = resSlenderZ.Med,
                        N = intForce.N,
                        Mx = intForce.Mx,
                        Qy = intForce.Qy,
                        Qz = intForce.Qz
                    };
                }
            }
            else
            {

                // Rotated case: the total force is built in principal axes from forces rotated by
                // −angle and then rotated back by +angle. The biaxial record is also converted to
                // global axes by CreateRotatedBiaxialBending.
                InternalForce tfRotation = intForce.RotateByX(-resSecond.MainAxesAngle);

                if (columnData.Calculation2ndOrderEffect && MySetup.AnnexCode != NationalAnnexCode.ENNoAnnex)
                {
                    resSecond.BiaxialBending12 = CreateBiaxialBending(resSecond.ResultData1, resSecond.ResultData2);

                    resSecond.TotalDesignForce = new InternalForce
                    {
                        My = resSecond.BiaxialBending12.Medy,
                        Mz = resSecond.BiaxialBending12.Medz,
                        N = tfRotation.N,
                        Mx = tfRotation.Mx,
                        Qy = tfRotation.Qy,
                        Qz = tfRotation.Qz
                    };

                    resSecond.BiaxialBending = CreateRotatedBiaxialBending(resSecond.BiaxialBending12, resSecond.ResultDataY, resSecond.ResultDataZ, resSecond.MainAxesAngle);
                }
                else
                {
                    resSecond.TotalDesignForce = new InternalForce
                    {
                        My = resSecond.ResultData1.Med,
                        Mz = resSecond.ResultData2.Med,
                        N = tfRotation.N,
                        Mx = tfRotation.Mx,
                        Qy = tfRotation.Qy,
                        Qz = tfRotation.Qz
                    };
                }
                // Rotates the principal-axis total back to global axes.
                resSecond.TotalDesignForce = resSecond.TotalDesignForce.RotateByX(resSecond.MainAxesAngle);
            }
            return resSecond;
        }

        /// <summary>
        /// Sets EccMin and EccDiff for one axis. When imperfectionsULS is set, the geometric
        /// imperfection is applied first, and GeometricImperfection is the only flag this method
        /// can return.
        /// </summary>
        protected internal ColumnsCalculatedEffects ApplyMinimumEccentricity(ResGeomImperfectionEc2OneDir result, bool imperfectionsULS, bool codeEN1992_2, bool ignoreMinimum)
        {
            ColumnsCalculatedEffects effects = ColumnsCalculatedEffects.None;
            if (imperfectionsULS)
            {
                GeometricImperfectionCalculatorEc2.ApplyGeometricImperfection(result, MySetup, codeEN1992_2);
                effects = ColumnsCalculatedEffects.GeometricImperfection;
            }

            // Minimum eccentricity is max(h/30, 0.02) with h = CssHeigth. h 0.45 gives 0.02, and h
            // 0.9 gives 0.03.
            if (ignoreMinimum)
                result.EccMin = 0;
            else
                result.EccMin = Math.Max(result.CssHeigth / 30, 0.02);

            // EccDiff copies Ecci after imperfections are applied, so it holds the imperfection
            // eccentricity, or whatever Ecci already held when imperfections are off.
            result.EccDiff = result.Ecci;
            return effects;
        }

        /// <summary>
        /// For biaxially symmetrical sections whose two axes have equal Ecc2, splits the
        /// second-order eccentricity according to the direction of the first-order moment vector.
        /// In all other cases both results are left as they are.
        /// </summary>
        internal static void AdjustBiaxialEccentricities<TResSlenderness>(TResSlenderness resY, TResSlenderness resZ, ImperfectionDirection imperfDir, IConcSetupECEN setup, double angle, ResSecondOrderEffectEc2 result) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            if (result.BiaxiallySymmetrical)
            {
                // Equality is tested within 1e-10; differing Ecc2 values are left as computed.
                if (resY.Ecc2.IsEqual(resZ.Ecc2, 1e-10))
                {
                    // A zero first-order moment, or a zero Mz, clears resZ.Ecc2; a zero My alone
                    // clears resY.Ecc2. Each case returns at once.
                    Vector med1 = new Vector(resY.Med1, resZ.Med1);
                    if (med1.LengthSquared.IsZero(1e-9))
                    {
                        resZ.Ecc2 = 0;
                        return;
                    }

                    if (resZ.Med1.IsZero(1e-9))
                    {
                        resZ.Ecc2 = 0;
                        return;
                    }

                    if (resY.Med1.IsZero(1e-9))
                    {
                        resY.Ecc2 = 0;
                        return;
                    }

                    double ecc2Z = Math.Abs(resZ.Ecc2);
                    double ecc2Y = Math.Abs(resY.Ecc2);
                    // The direction vector is (|Mz|, |My|), and its angle θ from the x axis comes
                    // back in degrees before conversion to radians. Z keeps cos θ of its Ecc2 and
                    // Y keeps sin θ, with signs preserved. For example, My 30 and Mz 40 give θ ≈
                    // 36.87°, so Z keeps 0.8 and Y keeps 0.6.
                    Vector direction = new Vector(Math.Abs(med1.Y), Math.Abs(med1.X));
                    double angleRad = Conversions.DegreesToRadians(Math.Abs(Vector.AngleBetween(new Vector(1, 0), direction)));
                    double newEcc2Z = Math.Abs(ecc2Z * Math.Cos(angleRad));
                    double newEcc2Y = Math.Abs(ecc2Y * Math.Sin(angleRad));
                    resY.Ecc2 = newEcc2Y * Math.Sign(resY.Ecc2);
                    resZ.Ecc2 = newEcc2Z * Math.Sign(resZ.Ecc2);
                }
            }
        }

        /// <summary>
        /// Returns true and records Effect2ndOrderBiggerThan1stOrder when |Ecc2| is below a tenth
        /// of |EccTot1i|. EccTot1i 0.10 with Ecc2 0.008 gives 0.01 &gt; 0.008, so the result is
        /// true. MechReinfRatioIsLesser is also added when Omega &lt; 0.25 and PhiEf is exactly 0.
        /// </summary>
        protected internal bool CheckEffectBiggerThanFirstOrder(ResSlendernessEc2 resSlenderness)
        {
            if (Math.Abs(0.1 * resSlenderness.EccTot1i) > Math.Abs((resSlenderness as IResSecondOrderEffectOneDirEc2).Ecc2))
            {
                if (resSlenderness.Omega < 0.25 && resSlenderness.PhiEf == 0)
                {
                    var nciRatio = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.MechReinfRatioIsLesser).GUID).GetNonConformity();
                    resSlenderness.NonConformityInSection.AddNonConformity(nciRatio);
                }

                var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.Effect2ndOrderBiggerThan1stOrder).GUID).GetNonConformity();
                resSlenderness.NonConformityInSection.AddNonConformity(nci);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The section property getters recompute the ideal characteristics on every call, using
        /// the setup's modulus type.
        /// </summary>
        protected internal double GetStaticMomentY(IEnumerable<ICssPolygonCompModel> cssModel)
        {
            return CssCharsCalculator.GetIdealCharacteristics(cssModel, MySetup.ModulusType).Sy;
        }

        protected internal double GetStaticMomentZ(IEnumerable<ICssPolygonCompModel> cssModel)
        {
            return CssCharsCalculator.GetIdealCharacteristics(cssModel, MySetup.ModulusType).Sz;
        }

        /// <summary>
        /// Takes the mean modulus at the given time from the first concrete component only. First()
        /// throws on an empty sequence.
        /// </summary>
        protected internal double GetMeanElasticModulus(IEnumerable<ICssPolygonCompModel> cssModel, double time)
        {
            return (cssModel.First().StressStrainDiagram.Material as IMatConcreteECEN).Ecm_t(time, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        }

        protected internal double GetSecondMomentY(IEnumerable<ICssPolygonCompModel> cssModel)
        {
            return CssCharsCalculator.GetIdealCharacteristics(cssModel, MySetup.ModulusType).Iy;
        }

        protected internal double GetSecondMomentZ(IEnumerable<ICssPolygonCompModel> cssModel)
        {
            return CssCharsCalculator.GetIdealCharacteristics(cssModel, MySetup.ModulusType).Iz;
        }

        /// <summary>
        /// Null characteristics give 0, and an angle of zero within 1e-9 skips the rotation.
        /// </summary>
        protected internal double GetRotatedInertiaY(SectModelCalcChar characteristics, double angle)
        {
            if (characteristics == null)
                return 0;

            if (angle.IsZero(1e-9))
                return characteristics.Iy;

            return characteristics.GetRotated(angle).Iy;
        }

        protected internal double GetRotatedInertiaZ(SectModelCalcChar characteristics, double angle)
        {
            if (characteristics == null)
                return 0;

            if (angle.IsZero(1e-9))
                return characteristics.Iz;

            return characteristics.GetRotated(angle).Iz;
        }

        /// <summary>
        /// Uses the component with the lowest fck at the given time (MinByOrDefault with tolerance
        /// 0.001) for both fck and fcd. fcd uses the annex alphacc and the gammac for the
        /// combination type. With no component, fck = fcd = 0.
        /// </summary>
        protected internal void GetConcreteDesignStrengths(IEnumerable<ICssPolygonCompModel> cssModel, double time, bool codeEN1992_2, CombinationType calcCase, out double fck, out double fcd)
        {
            ICssPolygonCompModel weakest = cssModel.MinByOrDefault(c => ((IMatConcreteECEN)c.StressStrainDiagram.Material).Fck_t(time, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete()), 0.001);
            if (weakest != null)
            {
                IMatConcreteECEN material = (IMatConcreteECEN)weakest.StressStrainDiagram.Material;
                fck = material.Fck_t(time, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                fcd = material.Fcd_t(MySetup.NA_Alphacc(codeEN1992_2, fck), MySetup.NA_2_4_2_4_1_gammac(calcCase), time, true, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                return;
            }

            fck = fcd = 0;
        }

        /// <summary>
        /// Orders the moments so that m02 has the larger magnitude, then passes 0.6·m02 + 0.4·m01
        /// and 0.4·m02 to Tools.MaxAbs. For example, m01 −20 and m02 50 give the candidates 22 and
        /// 20.
        /// </summary>
        protected internal double CalculateBiaxialFactor(double m01, double m02)
        {
            if (Math.Abs(m02) < Math.Abs(m01))
                Tools.Swap(ref m02, ref m01);

            return Tools.MaxAbs(0.6 * m02 + 0.4 * m01, 0.4 * m02);
        }

        /// <summary>
        /// Returns the modulus of the first bar only, or 0 when there is no reinforcement.
        /// </summary>
        protected internal double GetReinforcementModulus(IEnumerable<IReinforcementComponent> reinforcement)
        {
            if (reinforcement.Any())
                return reinforcement.First().StressStrainDiagram.Material.E;

            return 0;
        }

        protected internal double GetReinforcementInertiaY(IEnumerable<IReinforcementComponent> reinforcement)
        {
            return CssCharsCalculator.GetIdealCharacteristics(reinforcement, MySetup.ModulusType).Iy;
        }

        protected internal double GetReinforcementInertiaZ(IEnumerable<IReinforcementComponent> reinforcement)
        {
            return CssCharsCalculator.GetIdealCharacteristics(reinforcement, MySetup.ModulusType).Iz;
        }

        /// <summary>
        /// Divides the lowest fyk over all bars by gammaS for the combination type.
        /// </summary>
        protected internal double GetDesignYieldStrength(IEnumerable<IReinforcementComponent> reinforcement, CombinationType calcCase)
        {
            return reinforcement.MinOrDefault(r => ((IMatReinforcementECEN)r.StressStrainDiagram.Material).Fyk, 0.001) / MySetup.NA_2_4_2_4_1_gammaS(calcCase);
        }

        /// <summary>
        /// Builds the biaxial bending record from the two axis results. Beq and Heq are √12·Rg, the
        /// side lengths of rectangles with those radii of gyration.
        /// </summary>
        protected internal IResBiaxialBendingEc2 CreateBiaxialBending(IResSecondOrderEffectOneDirEc2 resY, IResSecondOrderEffectOneDirEc2 resZ)
        {
            ResBiaxialBendingEc2 result = new ResBiaxialBendingEc2 { Result = CheckResult.NotCalculated };
            result.Ned = resY.Ned;
            result.LambdayLambadz = resY.Lambda / resZ.Lambda;
            result.Beq = resY.Rg * Math.Sqrt(12);
            result.Heq = resZ.Rg * Math.Sqrt(12);

            // EyHEzB = |(ez/Heq)/(ey/Beq)|, snapped to 0 or +∞ near the extremes. For example, ey
            // 0.05, Beq 0.4, ez 0.02 and Heq 0.3 give about 0.53.
            double ratio = Math.Abs(resZ.EccTot / result.Heq / (resY.EccTot / result.Beq));
            if (ratio.IsZero(1e-6))
                ratio = 0;
            else if ((1 / ratio).IsZero(1e-6))
                ratio = double.PositiveInfinity;

            result.EyHEzB = ratio;

            // When the biaxial check on this record fails, each axis keeps its own eccentricities,
            // copied crosswise so that Y results fill the z-named fields. Otherwise
            // FillBiaxialEccentricities combines them and BiaxialBendingIsSatisfy is recorded.
            if (CheckResultHelper.IsFailed(result.CheckBiaxialBending))
            {
                result.EccTot1iz = resY.EccTot1i;
                result.EccTot1iy = resZ.EccTot1i;
                result.Ecc2z = resY.Ecc2;
                result.Ecc2y = resZ.Ecc2;
                result.EccMinz = resY.EccMin;
                result.EccMiny = resZ.EccMin;
                result.MinEccentricity = resY.MinEccentricity;
            }
            else
            {
                FillBiaxialEccentricities(resY, resZ, result);
                var nci = MySetup.NonConformity.GetNonConformityIssue(typeof(GALVENO.Services.NonConformity.Concrete.Ec2.BiaxialBendingIsSatisfy).GUID).GetNonConformity();
                result.NonConformityInSection.AddNonConformity(nci);
            }

            // First-order moments are −Ned·Ecc11, except when Ecc11 is infinite (zero axial
            // force), where Med1 is taken directly. The record is marked Ok in every case.
            result.Med1y = double.IsInfinity(resY.Ecc11) ? (resY as IResGeomImperfectionEc2OneDir).Med1 : -resY.Ned * resY.Ecc11;
            result.Med1z = double.IsInfinity(resZ.Ecc11) ? (resZ as IResGeomImperfectionEc2OneDir).Med1 : -resZ.Ned * resZ.Ecc11;
            result.Result = CheckResult.Ok;
            return result;
        }

        /// <summary>
        /// Converts a principal-axis biaxial record to global axes. The status and Ned come from
        /// biaxialBending12, the ratios come from the global Y/Z results, and the first-order,
        /// second-order and minimum eccentricities are rotated by angle as moment vectors.
        /// </summary>
        protected internal IResBiaxialBendingEc2 CreateRotatedBiaxialBending(IResBiaxialBendingEc2 biaxialBending12, IResSecondOrderEffectOneDirEc2 resY, IResSecondOrderEffectOneDirEc2 resZ, double angle)
        {
            ResBiaxialBendingEc2 result = new ResBiaxialBendingEc2 { Result = ((IResultCheckBase)biaxialBending12).Result };
            result.LambdayLambadz = resY.Lambda / resZ.Lambda;
            result.Beq = resY.Rg * Math.Sqrt(12);
            result.Heq = resZ.Rg * Math.Sqrt(12);

            double ratio = Math.Abs(resZ.EccTot / result.Heq / (resY.EccTot / result.Beq));
            if (ratio.IsZero(1e-6))
                ratio = 0;
            else if ((1 / ratio).IsZero(1e-6))
                ratio = double.PositiveInfinity;

            result.EyHEzB = ratio;
            result.Ned = biaxialBending12.Ned;

            InternalForce firstOrder = new InternalForce { My = biaxialBending12.M0edy, Mz = biaxialBending12.M0edz }.RotateByX(angle);
            InternalForce secondOrder = new InternalForce { My = biaxialBending12.M2y, Mz = biaxialBending12.M2z }.RotateByX(angle);

            // With zero axial force, the rotated first-order eccentricities become ±∞ according to
            // the moment sign (0 for a zero moment), and the second-order ones become 0. Otherwise
            // eccentricity = moment/−Ned, so My 40 with Ned −800 gives 0.05.
            if (biaxialBending12.Ned.IsZero(1e-9))
            {
                result.EccTot1iz = firstOrder.My.IsZero(1e-9) ? 0 : firstOrder.My > 0 ? double.PositiveInfinity : double.NegativeInfinity;
                result.EccTot1iy = firstOrder.Mz.IsZero(1e-9) ? 0 : firstOrder.Mz > 0 ? double.PositiveInfinity : double.NegativeInfinity;
                result.Ecc2z = 0;
                result.Ecc2y = 0;
            }
            else
            {
                result.EccTot1iz = firstOrder.My / -biaxialBending12.Ned;
                result.EccTot1iy = firstOrder.Mz / -biaxialBending12.Ned;
                result.Ecc2z = secondOrder.My / -biaxialBending12.Ned;
                result.Ecc2y = secondOrder.Mz / -biaxialBending12.Ned;
            }

            // Minimum eccentricities are rotated as if they were a moment pair, with EccMinz as My
            // and EccMiny as Mz.
            InternalForce minEcc = new InternalForce { My = biaxialBending12.EccMinz, Mz = biaxialBending12.EccMiny }.RotateByX(angle);
            result.EccMinz = minEcc.My;
            result.EccMiny = minEcc.Mz;
            result.MinEccentricity = resY.MinEccentricity;
            result.Med1y = double.IsInfinity(resY.Ecc11) ? firstOrder.My : -resY.Ned * resY.Ecc11;
            result.Med1z = double.IsInfinity(resZ.Ecc11) ? firstOrder.Mz : -resZ.Ned * resZ.Ecc11;
            return result;
        }

        /// <summary>
        /// Sets the per-column fields once, before resSlenderZ is cloned from resSlenderY.
        /// </summary>
        protected internal virtual void ApplyColumnData<TResSlenderness>(IColumnDataEc2 columnData, InternalForce intForce, InternalForce intForceQp, double area, double asTotal, IEnumerable<ICssPolygonCompModel> cssModelComp, IEnumerable<IReinforcementComponent> cssModelRein, double time, TResSlenderness resSlenderness, bool codeEN1992_2, CombinationType calcCase) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            resSlenderness.LimitCheckValue = MySetup.LimitCheckValue;
            resSlenderness.Ned = intForce.N;
            // NaN marks a missing quasi-permanent combination. Later it selects the fallback creep
            // and skips the quasi-permanent eccentricities.
            resSlenderness.Nedqp = intForceQp != null ? intForceQp.N : double.NaN;
            resSlenderness.EffectConsidered = columnData.EffectConsidered;
            resSlenderness.Length = columnData.L;
            resSlenderness.BuildingLenght = columnData.TotalL;
        }

        /// <summary>
        /// Y-axis data: uses My, the section extent measured at 90 degrees as the depth, and the
        /// ideal Rgy. End moments are overwritten only when the matching end-moment forces exist;
        /// otherwise the result keeps its earlier values. The forces for calcCase must exist,
        /// because intForce is read without a null check.
        /// </summary>
        protected internal virtual void ApplyDirectionYData<TResSlenderness>(IColumnDataEc2 columnData, ILoadsInSection internalForces, CombinationType calcCase, IEnumerable<ICssPolygonCompModel> cssModelComp, IEnumerable<IReinforcementComponent> cssModelRein, TResSlenderness resSlenderness) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            resSlenderness.Direction = BucklingDirection.InPlaneVertical;
            InternalForce intForce = internalForces.GetInternalForces(calcCase);
            InternalForce intForceQp = internalForces.GetInternalForces(CombinationType.SLSQuasi);
            resSlenderness.Med1 = intForce.My;
            resSlenderness.Med1qp = intForceQp != null ? intForceQp.My : double.NaN;
            resSlenderness.L0 = ColumnForcesHelper.GetEffectiveLengthY(columnData);
            resSlenderness.M = columnData.NumberOfVerticalMembersY;
            resSlenderness.Braced = columnData.BracedY;
            CssModelOperations.GetMinMaxCoordinate(cssModelComp, 90, out double min, out double max);
            resSlenderness.CssHeigth = max - min;
            resSlenderness.Rg = GeometricImperfectionCalculatorEc2.GetIdealRgy(cssModelComp, cssModelRein, MySetup.ModulusType);

            InternalForce forceEnd1 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment1);
            InternalForce forceEnd2 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment2);
            if (forceEnd1 != null)
                resSlenderness.M01 = forceEnd1.My;
            if (forceEnd2 != null)
                resSlenderness.M02 = forceEnd2.My;
        }

        /// <summary>
        /// Mirror of the Y method for the Z axis: it uses Mz, the extent at 0 degrees, the ideal
        /// Rgz, and the Z effective length, member count and bracing.
        /// </summary>
        protected internal virtual void ApplyDirectionZData<TResSlenderness>(IColumnDataEc2 columnData, ILoadsInSection internalForces, CombinationType calcCase, IEnumerable<ICssPolygonCompModel> cssModelComp, IEnumerable<IReinforcementComponent> cssModelRein, TResSlenderness resSlenderness) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            resSlenderness.Direction = BucklingDirection.OutOfPlaneHorizontal;
            InternalForce intForce = internalForces.GetInternalForces(calcCase);
            InternalForce intForceQp = internalForces.GetInternalForces(CombinationType.SLSQuasi);
            resSlenderness.Med1 = intForce.Mz;
            resSlenderness.Med1qp = intForceQp != null ? intForceQp.Mz : double.NaN;
            resSlenderness.L0 = ColumnForcesHelper.GetEffectiveLengthZ(columnData);
            resSlenderness.M = columnData.NumberOfVerticalMembersZ;
            resSlenderness.Braced = columnData.BracedZ;
            CssModelOperations.GetMinMaxCoordinate(cssModelComp, 0, out double min, out double max);
            resSlenderness.CssHeigth = max - min;
            resSlenderness.Rg = GeometricImperfectionCalculatorEc2.GetIdealRgz(cssModelComp, cssModelRein, MySetup.ModulusType);

            InternalForce forceEnd1 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment1);
            InternalForce forceEnd2 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment2);
            if (forceEnd1 != null)
                resSlenderness.M01 = forceEnd1.Mz;
            if (forceEnd2 != null)
                resSlenderness.M02 = forceEnd2.Mz;
        }

        /// <summary>
        /// Principal axis 1: the design, quasi-permanent and end-moment forces are rotated by
        /// −angle before My is read. The depth is the extent at 90° plus the angle in degrees, and
        /// Rg comes from the already rotated characteristics. Length, member count and bracing come
        /// from the shared axis-12 helpers, so both principal axes get the same values.
        /// </summary>
        protected internal virtual void ApplyRotatedYData<TResSlenderness>(IColumnDataEc2 columnData, ILoadsInSection internalForces, CombinationType calcCase, IEnumerable<ICssPolygonCompModel> cssModelComp, IEnumerable<IReinforcementComponent> cssModelRein, SectModelCalcChar rotatedCharacteristics, double angle, TResSlenderness resSlenderness) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            resSlenderness.Direction = BucklingDirection.InPlaneVertical;
            InternalForce intForce = internalForces.GetInternalForces(calcCase).RotateByX(-angle);
            InternalForce intForceQp = internalForces.GetInternalForces(CombinationType.SLSQuasi);
            InternalForce intForceQpRotated = intForceQp;
            if (intForceQp != null)
                intForceQpRotated = intForceQp.RotateByX(-angle);

            resSlenderness.Med1 = intForce.My;
            resSlenderness.Med1qp = intForceQpRotated == null ? double.NaN : intForceQpRotated.My;
            resSlenderness.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            resSlenderness.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            resSlenderness.Braced = ColumnForcesHelper.GetBraced12(columnData);
            CssModelOperations.GetMinMaxCoordinate(cssModelComp, 90 + Conversions.RadiansToDegrees(angle), out double min, out double max);
            resSlenderness.CssHeigth = max - min;
            resSlenderness.Rg = rotatedCharacteristics.Rgy;

            InternalForce forceEnd1 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment1);
            InternalForce forceEnd2 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment2);
            if (forceEnd1 != null)
                resSlenderness.M01 = forceEnd1.RotateByX(-angle).My;
            if (forceEnd2 != null)
                resSlenderness.M02 = forceEnd2.RotateByX(-angle).My;
        }

        /// <summary>
        /// Principal axis 2: same as axis 1, except that it reads Mz, measures depth at the angle
        /// itself and uses Rgz.
        /// </summary>
        protected internal virtual void ApplyRotatedZData<TResSlenderness>(IColumnDataEc2 columnData, ILoadsInSection internalForces, CombinationType calcCase, IEnumerable<ICssPolygonCompModel> cssModelComp, IEnumerable<IReinforcementComponent> cssModelRein, SectModelCalcChar rotatedCharacteristics, double angle, TResSlenderness resSlenderness) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2
        {
            resSlenderness.Direction = BucklingDirection.OutOfPlaneHorizontal;
            InternalForce intForce = internalForces.GetInternalForces(calcCase).RotateByX(-angle);
            InternalForce intForceQp = internalForces.GetInternalForces(CombinationType.SLSQuasi);
            InternalForce intForceQpRotated = intForceQp;
            if (intForceQp != null)
                intForceQpRotated = intForceQp.RotateByX(-angle);

            resSlenderness.Med1 = intForce.Mz;
            resSlenderness.Med1qp = intForceQpRotated == null ? double.NaN : intForceQpRotated.Mz;
            resSlenderness.L0 = ColumnForcesHelper.GetEffectiveLength12(columnData);
            resSlenderness.M = ColumnForcesHelper.GetNumberOfVerticalMembers12(columnData);
            resSlenderness.Braced = ColumnForcesHelper.GetBraced12(columnData);
            CssModelOperations.GetMinMaxCoordinate(cssModelComp, Conversions.RadiansToDegrees(angle), out double min, out double max);
            resSlenderness.CssHeigth = max - min;
            resSlenderness.Rg = rotatedCharacteristics.Rgz;

            InternalForce forceEnd1 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment1);
            InternalForce forceEnd2 = internalForces.GetInternalForces(calcCase, LoadType.EndMoment2);
            if (forceEnd1 != null)
                resSlenderness.M01 = forceEnd1.RotateByX(-angle).Mz;
            if (forceEnd2 != null)
                resSlenderness.M02 = forceEnd2.RotateByX(-angle).Mz;
        }

        /// <summary>
        /// The default lets every section through. Overrides get asTotal, area and the result to
        /// which findings can be attached.
        /// </summary>
        protected internal virtual bool ShouldProceedWithCheck(double asTotal, double area, IResultCheckBase result)
        {
            return true;
        }

        /// <summary>
        /// Builds fresh Y and Z results from user-given imperfection and second-order forces. Only
        /// Ned, Med1, Rg, L0, LambdaLim and EccMin are carried over, plus all non-conformities.
        /// </summary>
        protected static IResultCheckBase CombineAxisResults<TResSlenderness>(CombinationType calcCase, ILoadsInSection internalForces, InternalForce intForce, ResSecondOrderEffectEc2 result, ResSlendernessEc2 resY, ResSlendernessEc2 resZ) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
        {
            InternalForce imperfectionForce = internalForces.GetInternalForces(calcCase, LoadType.GeometricImperfection);
            InternalForce secondOrderForce = internalForces.GetInternalForces(calcCase, LoadType.SecondOrderEffect);

            TResSlenderness newY = new TResSlenderness
            {
                Ned = intForce.N,
                Med1 = intForce.My,
                Rg = resY.Rg,
                L0 = resY.L0,
                LambdaLim = resY.LambdaLim,
                EccMin = resY.EccMin
            };

            TResSlenderness newZ = new TResSlenderness
            {
                Ned = intForce.N,
                Med1 = intForce.Mz,
                Rg = resZ.Rg,
                L0 = resZ.L0,
                LambdaLim = resZ.LambdaLim,
                EccMin = resZ.EccMin
            };

            foreach (INonConformity nonConformity in resY.NonConformityInSection.Items)
                newY.NonConformityInSection.AddNonConformity(nonConformity);

            foreach (INonConformity nonConformity in resZ.NonConformityInSection.Items)
                newZ.NonConformityInSection.AddNonConformity(nonConformity);

            result.TotalDesignForce = new InternalForce(intForce);
            if (imperfectionForce != null)
            {
                // Zero axial force gives zero eccentricities instead of a division.
                if (intForce.N.IsZero(1e-9))
                {
                    newY.Ecci = newY.EccDiff = 0;
                    newZ.Ecci = newZ.EccDiff = 0;
                }
                else
                {
                    // Eccentricity = moment/−N, so an imperfection My of 12 with N −800 gives Ecci
                    // 0.015.
                    newY.Ecci = newY.EccDiff = imperfectionForce.My / -intForce.N;
                    newZ.Ecci = newZ.EccDiff = imperfectionForce.Mz / -intForce.N;
                }

                // Each extra moment is added as a magnitude carrying the sign of the running
                // total. A moment of 100 with an imperfection of −12 becomes 112.
                result.TotalDesignForce.My += Math.Abs(imperfectionForce.My) * Tools.Sign(result.TotalDesignForce.My);
                result.TotalDesignForce.Mz += Math.Abs(imperfectionForce.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
            }

            if (secondOrderForce != null)
            {
                if (intForce.N.IsZero(1e-9))
                {
                    newY.Ecc2 = 0;
                    newZ.Ecc2 = 0;
                }
                else
                {
                    newY.Ecc2 = secondOrderForce.My / -intForce.N;
                    newZ.Ecc2 = secondOrderForce.Mz / -intForce.N;
                }

                result.TotalDesignForce.My += Math.Abs(secondOrderForce.My) * Tools.Sign(result.TotalDesignForce.My);
                result.TotalDesignForce.Mz += Math.Abs(secondOrderForce.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
            }

            result.ResultDataY = newY;
            result.ResultDataZ = newZ;
            return result;
        }

        /// <summary>
        /// Same steps as CombineAxisResults, except that the imperfection and second-order forces
        /// are passed in, already rotated to global axes, and non-conformities are not copied.
        /// </summary>
        protected static IResultCheckBase CombineBiaxialResults<TResSlenderness>(CombinationType calcCase, InternalForce imperfectionForce, InternalForce secondOrderForce, InternalForce intForce, ResSecondOrderEffectEc2 result, ResSlendernessEc2 resY, ResSlendernessEc2 resZ) where TResSlenderness : ResSlendernessEc2, IResSecondOrderEffectOneDirEc2, new()
        {
            TResSlenderness newY = new TResSlenderness
            {
                Ned = intForce.N,
                Med1 = intForce.My,
                Rg = resY.Rg,
                L0 = resY.L0,
                LambdaLim = resY.LambdaLim,
                EccMin = resY.EccMin
            };

            TResSlenderness newZ = new TResSlenderness
            {
                Ned = intForce.N,
                Med1 = intForce.Mz,
                Rg = resZ.Rg,
                L0 = resZ.L0,
                LambdaLim = resZ.LambdaLim,
                EccMin = resZ.EccMin
            };

            result.TotalDesignForce = new InternalForce(intForce);
            if (imperfectionForce != null)
            {
                if (intForce.N.IsZero(1e-9))
                {
                    newY.Ecci = newY.EccDiff = 0;
                    newZ.Ecci = newZ.EccDiff = 0;
                }
                else
                {
                    newY.Ecci = newY.EccDiff = imperfectionForce.My / -intForce.N;
                    newZ.Ecci = newZ.EccDiff = imperfectionForce.Mz / -intForce.N;
                }

                result.TotalDesignForce.My += Math.Abs(imperfectionForce.My) * Tools.Sign(result.TotalDesignForce.My);
                result.TotalDesignForce.Mz += Math.Abs(imperfectionForce.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
            }

            if (secondOrderForce != null)
            {
                if (intForce.N.IsZero(1e-9))
                {
                    newY.Ecc2 = 0;
                    newZ.Ecc2 = 0;
                }
                else
                {
                    newY.Ecc2 = secondOrderForce.My / -intForce.N;
                    newZ.Ecc2 = secondOrderForce.Mz / -intForce.N;
                }

                result.TotalDesignForce.My += Math.Abs(secondOrderForce.My) * Tools.Sign(result.TotalDesignForce.My);
                result.TotalDesignForce.Mz += Math.Abs(secondOrderForce.Mz) * Tools.Sign(result.TotalDesignForce.Mz);
            }

            result.ResultDataY = newY;
            result.ResultDataZ = newZ;
            return result;
        }

        /// <summary>
        /// For EN1992_1_1 and EN1992_3, the ULS, Accidental, FireULS and FireAccidental
        /// combinations map to their own model types, and EN1992_2 uses the bridge variants. Other
        /// combination types keep UlsEc2, and any other code type throws NotSupportedException.
        /// </summary>
        protected IReinforcedSectModel CreateReinforcedSectionModel(IReinforcedSection reinfSection, MatDiagramConcreteParam matDiagramParam, CombinationType calcCase)
        {
            ReinfSectModelType modelType = ReinfSectModelType.UlsEc2;
            switch (MyProjectDataConcrete.CodeType)
            {
                case EC2CodeType.EN1992_1_1:
                case EC2CodeType.EN1992_3:
                    switch (calcCase)
                    {
                        case CombinationType.ULS:
                            modelType = ReinfSectModelType.UlsEc2;
                            break;
                        case CombinationType.Accidental:
                            modelType = ReinfSectModelType.UlsAccidentalEc2;
                            break;
                        case CombinationType.FireULS:
                        case CombinationType.FireAccidental:
                            modelType = ReinfSectModelType.FireEc2;
                            break;
                    }
                    break;
                case EC2CodeType.EN1992_2:
                    if (calcCase == CombinationType.ULS)
                        modelType = ReinfSectModelType.UlsEc2Bridge;
                    if (calcCase == CombinationType.Accidental)
                        modelType = ReinfSectModelType.UlsAccidentalEc2Bridge;
                    if (calcCase == CombinationType.FireULS || calcCase == CombinationType.FireAccidental)
                        modelType = ReinfSectModelType.FireEc2Bridge;
                    break;
                default:
                    throw new NotSupportedException();
            }

            return ModelFactory.GetModel(modelType, reinfSection, matDiagramParam, false);
        }

        /// <summary>
        /// Combined first-order eccentricity for one axis in biaxial bending. The axis with the
        /// larger or equal slenderness includes its own EccDiff in the own term. The combined term
        /// adds the larger EccDiff scaled by ecc/√(ecc²+eccOther²), and both terms are at least
        /// eccTot1i. Example for the more slender axis: ecc 0.03, eccOther 0.04, EccDiffs 0.01 and
        /// 0.02, eccTot1i 0.03 give own 0.04 and combined 0.03+0.02·0.6 = 0.042, so the result is
        /// 0.042.
        /// </summary>
        private static double GetBiaxialFirstOrderEccentricity(double ecc, double eccOther, double eccDiff, double eccDiffOther, double eccTot1i, double lambda, double lambdaOther)
        {
            double eccOwn = Math.Max(ecc, eccTot1i);
            if (lambda > lambdaOther || (lambda - lambdaOther).IsZero(1e-9))
                eccOwn = Math.Max(ecc + eccDiff, eccTot1i);

            double eccCombined = 0;
            // When both eccentricities are zero, the combined term stays 0, which avoids 0/0.
            if (!ecc.IsZero(1e-9) || !eccOther.IsZero(1e-9))
                eccCombined = Math.Max(ecc + Math.Max(eccDiff, eccDiffOther) * ecc / Math.Pow(Math.Pow(ecc, 2) + Math.Pow(eccOther, 2), 0.5), eccTot1i);

            return Math.Max(eccOwn, eccCombined);
        }

        /// <summary>
        /// Second-order counterpart: the own term is ecc2 only on the axis with the larger or equal
        /// slenderness. The combined term scales the larger ecc2 by ecc/√(ecc²+eccOther²), and an
        /// infinite ecc2 on either axis passes through unchanged. Example for the less slender
        /// axis: ecc2 0.02 and 0.025, ecc 0.03, eccOther 0.04 give own 0 and combined 0.025·0.6 =
        /// 0.015.
        /// </summary>
        private static double GetBiaxialSecondOrderEccentricity(double ecc2, double ecc2Other, double ecc, double eccOther, double lambda, double lambdaOther)
        {
            double eccOwn = 0;
            if (lambda > lambdaOther || (lambda - lambdaOther).IsZero(1e-9))
                eccOwn = ecc2;

            double eccCombined = 0;
            if (!ecc.IsZero(1e-9) || !eccOther.IsZero(1e-9))
            {
                if (double.IsInfinity(ecc2))
                    eccCombined = ecc2;
                else if (double.IsInfinity(ecc2Other))
                    eccCombined = ecc2Other;
                else
                    eccCombined = Math.Max(ecc2, ecc2Other) * ecc / Math.Pow(Math.Pow(ecc, 2) + Math.Pow(eccOther, 2), 0.5);
            }

            return Math.Max(eccOwn, eccCombined);
        }

        /// <summary>
        /// Works on magnitudes and then restores the sign of each axis's Ecc11. Y-axis results go
        /// into the z-suffixed fields and Z-axis results into the y-suffixed fields, matching the
        /// crosswise copy in CreateBiaxialBending.
        /// </summary>
        private static void FillBiaxialEccentricities(IResSecondOrderEffectOneDirEc2 resY, IResSecondOrderEffectOneDirEc2 resZ, ResBiaxialBendingEc2 result)
        {
            double ecc11Y = Math.Abs(resY.Ecc11);
            double ecc11Z = Math.Abs(resZ.Ecc11);
            double eccDiffY = Math.Abs((resY as IResGeomImperfectionEc2OneDir).EccDiff);
            double eccDiffZ = Math.Abs((resZ as IResGeomImperfectionEc2OneDir).EccDiff);
            double ecc2Y = Math.Abs(resY.Ecc2);
            double ecc2Z = Math.Abs(resZ.Ecc2);

            result.EccTot1iz = GetBiaxialFirstOrderEccentricity(ecc11Y, ecc11Z, eccDiffY, eccDiffZ, resY.EccTot1i, resY.Lambda, resZ.Lambda) * Tools.Sign(resY.Ecc11);
            result.EccTot1iy = GetBiaxialFirstOrderEccentricity(ecc11Z, ecc11Y, eccDiffZ, eccDiffY, resZ.EccTot1i, resZ.Lambda, resY.Lambda) * Tools.Sign(resZ.Ecc11);
            // The second-order eccentricities also take the sign of Ecc11, not the sign of Ecc2.
            result.Ecc2z = GetBiaxialSecondOrderEccentricity(ecc2Y, ecc2Z, ecc11Y, ecc11Z, resY.Lambda, resZ.Lambda) * Tools.Sign(resY.Ecc11);
            result.Ecc2y = GetBiaxialSecondOrderEccentricity(ecc2Z, ecc2Y, ecc11Z, ecc11Y, resZ.Lambda, resY.Lambda) * Tools.Sign(resZ.Ecc11);
            result.EccMiny = resZ.EccMin;
            result.EccMinz = resY.EccMin;
            result.MinEccentricity = resY.MinEccentricity;
        }
        #endregion Methods
    }
}
