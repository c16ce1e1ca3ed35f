/*
 * Checks shear at the joints between parts of a composite concrete section for one combination and
 * check time. CalculateJointShear selects the joint components of the section model and, for each
 * one, takes the design shear stress either from stresses calculated by the program or by the
 * residual-capacity route, which uses ComputeJointShearForce. It then builds the resistance from
 * cohesion, friction under the normal stress from ComputeSigmaN and stirrups crossing the joint
 * from ComputeReinforcementRatio, using the material chosen by GetHighestFckComponent, and caps
 * the sum. Each joint result is appended to aData.SecStrains, which also holds the governing check
 * value and shear method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PrideZa.Diagnostics;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// The class of join shear check base
    /// </summary>
    public partial class CheckShearBaseEC2 : CalculatorULSBaseEC2
    {
        #region Methods

        /// <summary>
        /// Calculation of a joint
        /// </summary>
        /// <param name="aData">The calculated section model.</param>
        private void CalculateJointShear(ShearCheckContext aData)
        {
            IList<ISectCompModel> items = aData.SecModel.Items;
            // Only items passing HasAttributeFlag are treated as joints; Cast throws if such an
            // item does not implement IJointComponent.
            IEnumerable<IJointComponent> enumerable = items.Where(new Func<ISectCompModel, bool>(DelegateCache.ShearPredicates.HasAttributeFlag)).Cast<IJointComponent>();
            if (enumerable == null || !enumerable.Any())
            {
                return;
            }
            foreach (IJointComponent jointComponent in enumerable)
            {
                // One result object per joint; it collects the inputs, the intermediate values and
                // the non-conformities for that joint.
                ResULSShearJointOneCombiEC2 resULSShearJointOneCombiEC = new ResULSShearJointOneCombiEC2(MyProjectDataConcrete.CodeType, aData.Actions, aData.SecTimeInteraction.CheckAngle)
                {
                    CalculatorId = typeof(CheckShearEC2).GUID,
                    ModelTypeTot = aData.SecModel.ModelType,
                    ModelTypeIni = aData.SecInitial.Initials != null ? aData.SecInitial.Initials.ModelType : GALVENO.Analysis.ReinfSectModelType.NormalSection,
                    LimitCheckValue = MySetup.LimitCheckValue,
                    InfinityCheckValue = MySetup.MaxDisplayCheckValue,
                    Id = jointComponent.Id,
                    Name = (jointComponent.ParentComponent as IModelItem).Name
                };
                // Set only when a program-calculated stress was actually found, so the
                // residual-capacity branch below can serve as a fallback.
                bool stressFromProgram = false;
                if (MySetup.JointShearStressType == JointShearStressType.CalculateByProgram)
                {
                    GALVENO.Common.InternalStress internalStressInComponent = aData.ResultInternalForcesProvider.GetInternalStressInComponent(jointComponent.ParentComponent, aData.Actions, GALVENO.Analysis.LoadType.ConcreteResultsInternalForceAndWork, aData.CheckTime);
                    if (internalStressInComponent != null)
                    {
                        resULSShearJointOneCombiEC.JointShearStressType = JointShearStressType.CalculateByProgram;
                        resULSShearJointOneCombiEC.vedi = internalStressInComponent.ZX;
                        stressFromProgram = true;
                    }
                    else
                    {
                        // The stress was requested but is not available; the issue is recorded and
                        // the code continues with the residual-capacity route.
                        INonConformity nonConformityIssue = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearJointStressNotCalculated).GUID).GetNonConformity();
                        resULSShearJointOneCombiEC.NonConformityInSection.AddNonConformity(nonConformityIssue);
                    }
                }
                // Entered whenever no program stress was obtained, whatever the setting, so vedi
                // is always set by one of the two routes.
                if (!stressFromProgram || MySetup.JointShearStressType == JointShearStressType.ByResidualCapacity)
                {
                    resULSShearJointOneCombiEC.JointShearStressType = JointShearStressType.ByResidualCapacity;
                    IConcreteMemberDataEc2 concreteMemberData = aData.SecTimeInteraction.MemberData as IConcreteMemberDataEc2;
                    IHistoryComponentInitial aStart = null;
                    // The effective modulus method needs the initial state at the check time as
                    // the start of the material diagram; other methods pass null.
                    if (CalculationMethod.MethodSelection(aData.SecTimeInteraction, ConcreteCalculationMethod.Undefined) == ConcreteCalculationMethod.EffectiveModulus)
                    {
                        aStart = InitialCalculations.GetInitialStateCheckTime(aData.SecTimeInteraction.ReinfSection, aData.SecTimeInteraction.InternalForces, aData.Actions, aData.SecTimeInteraction.CheckTime, aData.SecTimeInteraction.ResultProvider, aData.SecTimeInteraction.SectionExtreme);
                    }
                    MatDiagramConcreteParam matDiagramConcreteParam = new MatDiagramConcreteParam(concreteMemberData, aData.SecTimeInteraction.DesignMemberTimeAxisIndex, aData.SecTimeInteraction.CheckTime, aData.SecTimeInteraction.Section, aStart, aData.SecTimeInteraction.InternalForces);
                    IReinforcedSectModel model = ModelFactory.GetModel(GetReinfSectModelType(MyProjectDataConcrete.CodeType, aData.Actions), aData.SecTimeInteraction.ReinfSection, matDiagramConcreteParam, false);
                    double value = 0.0;
                    double value2 = 0.0;
                    // CalcBeta returns beta and two further values through out parameters; these
                    // are stored as n1 and n2 and logged as theta1 and theta2.
                    resULSShearJointOneCombiEC.beta = CalcBeta(jointComponent, model, aData.SecStrains.Plane, out value, out value2);
                    resULSShearJointOneCombiEC.n1 = value;
                    resULSShearJointOneCombiEC.n2 = value2;
                    logger.LogTrace("section={0}", new object[]
                    {
                        aData.SecList.Section.Description
                    });
                    logger.LogTrace("joint={0}", new object[]
                    {
                        (aData.SecList as ISingleCheckSection).Description
                    });
                    logger.LogTrace("theta1={0}\ttheta2={1}", new object[]
                    {
                        value,
                        value2
                    });
                    resULSShearJointOneCombiEC.ved = ComputeJointShearForce(jointComponent, aData);
                    resULSShearJointOneCombiEC.z = aData.SecStrains.z;
                    resULSShearJointOneCombiEC.bi = jointComponent.Length;
                    // vedi = beta * ved / (z * bi); for example beta 0.5, ved 200, z 0.8 and bi
                    // 0.5 give 0.5 * 200 / 0.4 = 250.
                    double value3 = resULSShearJointOneCombiEC.beta * resULSShearJointOneCombiEC.ved / (resULSShearJointOneCombiEC.z * resULSShearJointOneCombiEC.bi);
                    resULSShearJointOneCombiEC.vedi = value3;
                }
                // The coefficient c depends on the joint type and is replaced for the two fatigue
                // combination types.
                resULSShearJointOneCombiEC.c = MySetup.NA_6_2_5_2_C(jointComponent.Type);
                if (aData.Actions == GALVENO.Analysis.CombinationType.SLSCharFatigueLifeTime || aData.Actions == GALVENO.Analysis.CombinationType.SLSCharFatigue)
                {
                    resULSShearJointOneCombiEC.c = MySetup.NA_6_2_5_5_FatigueC(resULSShearJointOneCombiEC.c);
                }
                resULSShearJointOneCombiEC.mi = MySetup.NA_6_2_5_2_Mi(jointComponent.Type);
                // The same component supplies fctd, fck_t and fcd, so all concrete strengths of
                // the joint come from one material.
                ISectCompModel sectCompModel = this.GetHighestFckComponent(jointComponent);
                IMatConcreteECEN matConcr = sectCompModel.GeometricalBaseComponent.Material as IMatConcreteECEN;
                resULSShearJointOneCombiEC.fctd = matConcr.Fctd_t(MySetup.NA_Alphact(MyProjectDataConcrete.CodeEN1992_2), MySetup.NA_2_4_2_4_1_gammac(aData.Actions), sectCompModel.Time, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                // fck_t is needed both for alphacc in fcd and for the coefficient ni below.
                double fck_t = matConcr.Fck_t(sectCompModel.Time, aData.Plane, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                resULSShearJointOneCombiEC.fcd = matConcr.Fcd_t(MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck_t), MySetup.NA_2_4_2_4_1_gammac(aData.Actions), sectCompModel.Time, aData.Plane, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                resULSShearJointOneCombiEC.sigman = this.ComputeSigmaN(jointComponent, resULSShearJointOneCombiEC.fcd);
                double ro_t = 0.0;
                double fyd_t = 0.0;
                ComputeReinforcementRatio(aData, jointComponent, out ro_t, out fyd_t);
                resULSShearJointOneCombiEC.ro = ro_t;
                resULSShearJointOneCombiEC.fyd = fyd_t;
                // With alpha at 90 degrees the sine is 1 and the cosine is close to 0, so vrds
                // reduces to about ro * fyd * factor * mi.
                resULSShearJointOneCombiEC.alpha = Conversions.DegreesToRadians(90.0);
                resULSShearJointOneCombiEC.ni = MySetup.NA_6_2_2_6_CoeffNi(fck_t, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck_t), CalculationType.Undefined, jointComponent.Type);
                // The friction term mi * sigman is always included; the cohesion term c * fctd is
                // added only when sigman is not negative, which includes the zero returned for
                // joints without own weight.
                double vrdc = resULSShearJointOneCombiEC.mi * resULSShearJointOneCombiEC.sigman;
                if (resULSShearJointOneCombiEC.sigman.IsGreaterOrEqual(0.0))
                {
                    vrdc += resULSShearJointOneCombiEC.c * resULSShearJointOneCombiEC.fctd;
                }
                resULSShearJointOneCombiEC.vrdc = vrdc;
                double vrds = resULSShearJointOneCombiEC.ro * resULSShearJointOneCombiEC.fyd * (MySetup.NA_6_2_5_1_NCI_IncreaseJointResistance() * resULSShearJointOneCombiEC.mi * Math.Sin(resULSShearJointOneCombiEC.alpha) + Math.Cos(resULSShearJointOneCombiEC.alpha));
                resULSShearJointOneCombiEC.vrds = vrds;
                double vrdi = vrdc + vrds;
                // The resistance is capped at 0.5 * ni * fcd; for example vrdc 0.9, vrds 1.2, ni
                // 0.5 and fcd 20 give min(2.1, 5.0) = 2.1.
                vrdi = Math.Min(vrdi, 0.5 * resULSShearJointOneCombiEC.ni * resULSShearJointOneCombiEC.fcd);
                resULSShearJointOneCombiEC.vrdi = vrdi;
                if (!resULSShearJointOneCombiEC.CheckCheckValue())
                {
                    INonConformity nonConformityIssue2 = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearJointFailureEC2).GUID).GetNonConformity();
                    resULSShearJointOneCombiEC.NonConformityInSection.AddNonConformity(nonConformityIssue2);
                }
                // The section-level check value and method change only when this joint is strictly
                // worse than what is already stored.
                if (resULSShearJointOneCombiEC.CheckValue.IsGreater(aData.SecStrains.CheckValue))
                {
                    aData.SecStrains.method = ShearMethod.Joint;
                    aData.SecStrains.CheckValue = Math.Max(aData.SecStrains.CheckValue, resULSShearJointOneCombiEC.CheckValue);
                }
                // Joint non-conformities are always copied to the section, whether or not this
                // joint governs.
                aData.SecStrains.NonConformityInSection.AddNonConformity(resULSShearJointOneCombiEC.NonConformityInSection);
                // The list is created lazily on the first joint, so JointResults stays null when
                // the section has no joints.
                if (aData.SecStrains.JointResults == null)
                {
                    aData.SecStrains.JointResults = new List<IResULSShearJointOneCombiEC2>();
                }
                aData.SecStrains.JointResults.Add(resULSShearJointOneCombiEC);
            }
        }

        /// <summary>
        /// Calculation of a ved (shear force in joint)
        /// </summary>
        /// <param name="aJoint">The joint component.</param>
        /// <param name="aData">The calculation data.</param>
        /// <returns>The calculation of a ved.</returns>
        private double ComputeJointShearForce(IJointComponent aJoint, ShearCheckContext aData)
        {
            // Without upper components the joint carries no shear from later stages and the method
            // returns 0.
            if (aJoint.UpperComponents != null && aJoint.UpperComponents.Count > 0)
            {
                ITimeAxis timeAxis = (aData.MemberDataSource as IConcreteMemberData).GetTimeAxis(aData.SecTimeInteraction.DesignMemberTimeAxisIndex);
                // Counts distinct phases of the lower components; a null phase counts as one
                // distinct value.
                int lowerPhaseCount = aJoint.LowerComponents.Select(new Func<ISectCompModel, int?>(DelegateCache.ShearPredicates.GetPhase)).Distinct().Count();
                List<ITimePoint> timePoints = (from p in timeAxis.Times
                                         orderby p.Time
                                         select p).ToList<ITimePoint>();
                // Stage points are taken from the time points ordered by time, so their order
                // follows the time axis.
                IEnumerable<ITimePoint> stagePoints = timePoints.Where(new Func<ITimePoint, bool>(DelegateCache.ShearPredicates.IsStage));
                if (stagePoints.Count<ITimePoint>() > lowerPhaseCount)
                {
                    // The zero-based index equal to the lower phase count selects the next stage
                    // after those phases; for example lower parts in phases 1 and 2 give a count
                    // of 2, so the third stage point is taken.
                    ITimePoint timePoint = stagePoints.ElementAt(lowerPhaseCount);
                    if (timePoint != null)
                    {
                        // Steps back one time point from that stage, clamped at 0; if the stage
                        // sits at index 5 the loads at index 4 are used.
                        int previousIndex = Math.Max(0, timePoints.IndexOf(timePoint) - 1);
                        ITimePoint timePoint2 = timePoints[previousIndex];
                        if (timePoint2 != null)
                        {
                            // The ConstructionGroup1 loads up to that time are subtracted from the
                            // design force Fd, and the shear Q of the difference is returned.
                            GALVENO.Common.InternalForce ifcSelfWeight = aData.ResultInternalForcesProvider.LoadsInTime(aData.Actions, LoadType.ConstructionGroup1, timePoint2.Time);
                            return (aData.SecStrains.Fd - ifcSelfWeight).GetQ();
                        }
                    }
                }
            }
            // Also reached when there are too few stage points for the lower phases.
            return 0.0;
        }

        /// <summary>
        /// Calculates the N
        /// </summary>
        /// <param name="aJoint">The joint.</param>
        /// <param name="aFcd">The fcd.</param>
        /// <returns></returns>
        internal double ComputeSigmaN(IJointComponent aJoint, double aFcd)
        {
            // Only joints flagged with own weight get a normal stress; others return 0.
            if (aJoint.OwnWeight)
            {
                // The GetCharA values of the upper components are summed, multiplied by 2500 and
                // 9.81, divided by the joint length, and the result is limited to 0.6 * fcd.
                return Math.Min(aJoint.UpperComponents.Sum(new Func<ISectCompModel, double>(DelegateCache.ShearPredicates.GetCharA)) * 2500.0 * 9.81 / aJoint.Length, 0.6 * aFcd);
            }
            return 0.0;
        }

        /// <summary>
        /// Calculates the ro_t
        /// </summary>
        /// <param name="aData">The Calculation Data structure.</param>
        /// <param name="aJoint">The joint.</param>
        /// <param name="ro_t">The ro_t</param>
        /// <param name="fyd_t">The fyd_t</param>
        private void ComputeReinforcementRatio(ShearCheckContext aData, IJointComponent aJoint, out double ro_t, out double fyd_t)
        {
            // Both outputs start at zero so every early return leaves them defined.
            ro_t = 0.0;
            fyd_t = 0.0;
            // Stirrups are taken from all items of the section model, not only from those attached
            // to this joint.
            List<IStirrupCompModel> stirrups = aData.SecModel.Items.OfType<IStirrupCompModel>().ToList<IStirrupCompModel>();
            if (stirrups == null || stirrups.Count == 0)
            {
                return;
            }
            double ratioSum = 0.0;
            double fydWeightedSum = 0.0;
            IntersectionLocator2D intersectionLocator2D = new IntersectionLocator2D();
            foreach (IPolygon2D poly in aJoint.Geometry)
            {
                // Walks edges between consecutive vertices of each joint polygon; the pair of last
                // and first vertex is not visited.
                for (int i = 0; i < poly.Count - 1; i++)
                {
                    Point start = poly[i];
                    Point point = poly[i + 1];
                    Vector vector = point - start;
                    for (int j = 0; j < stirrups.Count; j++)
                    {
                        IStirrupCompModel stirrupCompModel = stirrups[j];
                        // Find receives the edge start and direction; each returned intersection
                        // is kept only if PointToAbscissa accepts it against the edge endpoints
                        // within 1E-06.
                        foreach (IntersectionData intersectionData in intersectionLocator2D.Find(stirrupCompModel.Geometry, ref start, ref vector))
                        {
                            Point intersection = intersectionData.Intersection;
                            if (GeomTools2D.PointToAbscissa(ref intersection, ref start, ref point, 1E-06))
                            {
                                // Contribution is As * sin(angle) / Distance, so a stirrup
                                // crossing at 90 degrees counts in full; a stirrup crossing
                                // several edges contributes once per crossing.
                                double contribution = stirrupCompModel.As * Math.Sin(Conversions.DegreesToRadians(intersectionData.Angle090)) / stirrupCompModel.Distance;
                                ratioSum += contribution;
                                // fyd is weighted by each contribution, so the result below is a
                                // contribution-weighted mean over all crossings.
                                fydWeightedSum += contribution * (stirrupCompModel.GeometricalBaseComponent.Material as IMatReinforcementECEN).CalcFyd(MySetup.NA_2_4_2_4_1_gammaS(aData.Actions));
                            }
                        }
                    }
                }
            }
            // A zero joint length leaves ro_t at 0 instead of dividing by it.
            if (!aJoint.Length.IsZero(1E-06))
            {
                ro_t = ratioSum / (aJoint.Length * 1.0);
            }
            if (!ratioSum.IsZero(1E-06))
            {
                // Weighted mean; for example contributions 0.001 at fyd 435 and 0.001 at fyd 400
                // give 0.0835 / 0.002 = 417.5.
                fyd_t = fydWeightedSum / ratioSum;
            }
        }

        /// <summary>
        /// Gets the shear concrete material.
        /// </summary>
        /// <param name="aJoint">The joint.</param>
        /// <returns></returns>
        internal ISectCompModel GetHighestFckComponent(IJointComponent aJoint)
        {
            // Starts from the first lower component; the loop then visits the lower components
            // followed by the upper ones.
            ISectCompModel secCompModel = aJoint.LowerComponents.FirstOrDefault<ISectCompModel>();
            List<ISectCompModel> list = new List<ISectCompModel>();
            list.AddRange(aJoint.LowerComponents);
            list.AddRange(aJoint.UpperComponents);
            foreach (ISectCompModel sectCompModel in list)
            {
                // The candidate is replaced whenever another component's Fck is strictly lower, so
                // the first component with the smallest Fck is returned.
                if ((secCompModel.GeometricalBaseComponent.Material as IMatConcreteECEN).Fck.IsGreater((sectCompModel.GeometricalBaseComponent.Material as IMatConcreteECEN).Fck))
                {
                    secCompModel = sectCompModel;
                }
            }
            return secCompModel;
        }

        #endregion Methods
    }
}
