/*
 * Runs the EC2 ultimate-limit-state detailing checks for one section. RunDetailingChecks validates
 * the input and then picks groups of checks by the component types the section holds. Each check
 * is skipped unless its bit is set in parameters.Flags2. A check that runs stores its computed
 * value and its national-annex limit on parameters.Detailing and sets a bit in Detailing.type.
 * When the Detailing comparison method reports failure, a non-conformity issue is added to the
 * section. The minimum longitudinal check takes its tension zone from the deformation plane with
 * the decompression state removed, and CZ and SK annexes add their own rules.
 */
using System;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.MemberData;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
    {
        /// <summary>
        /// InputDataCheck runs before any group. The longitudinal and shear groups each record a
        /// missing-reinforcement issue instead of running when their component type is absent.
        /// </summary>
        private void RunDetailingChecks(DetailingContext parameters)
        {
            InputDataCheck(parameters);
            // With no longitudinal bars, the longitudinal checks are skipped and only a
            // missing-longitudinal-reinforcement issue is recorded.
            if (parameters.Section.ComponentCount(ComponentType.LongitudinalReinforcement) > 0)
            {
                CheckMinLongReinforcement(parameters);
                CheckMaxLongReinforcement(parameters);
                CheckMinLongReinfDistance2(parameters);
                CheckLongReinfDetailing(parameters);
            }
            else
            {
                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoLongitudinalReinforcementECEN).GUID).GetNonConformity();
                parameters.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
            // The shear group is gated by the count of Reinforcement components; with none, a
            // no-shear-reinforcement issue is recorded.
            if (parameters.Section.ComponentCount(ComponentType.Reinforcement) > 0)
            {
                CheckMinShearReinforcement(parameters);
                CheckMaxShearReinfDistance(parameters);
                CheckMaxSpacingOfTorsionStirrups(parameters);
                CheckMaxShearReinfTransDistance2(parameters);
                CheckShearReinfDetailing(parameters);
            }
            else
            {
                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoShearReinforcementECEN).GUID).GetNonConformity();
                parameters.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }
            // Bent-up bars are checked only when present, and no issue is recorded when they are
            // absent.
            if (parameters.Section.ComponentCount(ComponentType.BentUp) > 0)
            {
                 CheckMaxBentUpReinfDist(parameters); 
            }
            // The pretensioned tendon and duct distance checks run whatever components the section
            // holds.
            CheckPreTensionedTendonDistances(parameters);
            CheckDuctDistances(parameters);
        }

        /// <summary>
        /// Finds the bent-up bar whose spacing is largest relative to its annex limit, then stores
        /// that bar's spacing and limit for the comparison.
        /// </summary>
        private void CheckMaxBentUpReinfDist(DetailingContext parameters)
        {
            if ((parameters.Flags2 & CheckDetailingBase.DetailingFlag.MaxBentReinfDistance) == 0)
                return;

            // The section depth is measured along the shear direction, or along (0, 1) when the
            // design shear direction has zero length.
            var shearDir = new IdaComPoint2D(0, 1);
            var shear = parameters.Detailing.Fd.GetShearDirection();
            if (!Extension.IsZero(shear.Length))
            {
                shearDir.X = shear.X;
                shearDir.Y = shear.Y;
            }

            double depth = CssModelOperations.GetCssDepth(parameters.Section, shearDir);
            double maxDist = 0;
            double actDist = 0;
            double ratio = 0;

            // Example: a bar at 0.3 with limit 0.6 (ratio 0.5) and a bar at 0.4 with limit 0.5
            // (ratio 0.8) leave MaxBentUpReinfDist 0.4 and MaxBentUpReinfDistCheck 0.5. Because
            // ratio starts at 0, a bar only governs when its ratio exceeds zero.
            foreach (IBentUpComponent bent in parameters.Section.Items.OfType<IBentUpComponent>())
            {
                double dist = bent.Distance;
                double? val = MySetup.NA_9_2_2_7_MaxBentUpReinfDist(depth, parameters.Detailing.d, bent.InclXZ);
                // A null limit ends the whole check at once, even after earlier bars, so neither
                // the type bit nor any value is stored.
                if (val == null)
                {
                    return;
                }
                // A zero limit yields ratio 0 instead of a division by zero, so that bar cannot
                // govern.
                double tmpRatio = Extension.IsZero(val.Value) ? 0 : dist / val.Value;
                if (Extension.IsLesser(ratio, tmpRatio))
                {
                    maxDist = dist;
                    actDist = val.Value;
                    ratio = tmpRatio;
                }
            }

            // The bit and values are set even when no bar governed, in which case both stored
            // distances stay 0.
            parameters.Detailing.type |= DetailingType.MaxBentReinfDistance;
            parameters.Detailing.MaxBentUpReinfDistCheck = actDist;
            parameters.Detailing.MaxBentUpReinfDist = maxDist;
            if (!parameters.Detailing.CheckMaxBentUpReinfDistCheckValue())
            {
                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxBentUpReinfDistECEN).GUID).GetNonConformity();
                parameters.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
            }

        }

        /// <summary>
        /// Compares the ratio of tensA to the concrete area on the tension side with the annex
        /// minimum ratio.
        /// </summary>
        private void CheckMinLongReinforcement(DetailingContext parameters)
        {
            if ((parameters.Flags2 & CheckDetailingBase.DetailingFlag.LongitudinalReinforcement) == 0)
                return;

            var tendons = parameters.Section.Items.OfType<ITendonComponent>(); 
            // Only prestressed tendons count; tendons that exist but are not prestressed leave
            // hasTendon false.
            bool hasTendon = tendons.Any(item => item.PreStressed);
            double? longRatio = MySetup.NA_9_2_1_1_1_MinLongReinfPercBeam(parameters.Detailing.fctm, parameters.Detailing.fyk, MyProjectDataConcrete.CodeEN1992_2, hasTendon);
            // No annex limit means no check and no type bit.
            if (longRatio == null)
                return;

            parameters.Detailing.type |= DetailingType.LongitudinalReinforcement;

            double actCSSArea = 0;
            double tensA = 0;
            PlaneDeformation def, defDecompression;
            // Without a plane, only the limit is stored below and no actual ratio is computed
            // here.
            if (parameters.Detailing.Plane != null)
            {
                // The decompression deformation is subtracted so that tensA is evaluated for the
                // deformation beyond the decompressed state; with no decompression state the plane
                // is used unchanged.
                CssModelOperations.CalculateDecompressionState(parameters.Section, parameters.Detailing.Plane, MySetup, out defDecompression);
                def = new PlaneDeformation(parameters.Detailing.Plane);
                if (defDecompression != null)
                {
                    def -= defDecompression;
                }
                var csParName = new CSSCharsSettings(2);
                csParName.SetLoadingParameters(ComponentLoading.DefRestrained, def);
                ISectModelCalcChar nameRedA = CssCharsCalculator.GetCssModelCharact(parameters.Section, csParName);

                tensA = nameRedA.A;
                // A zero area under the reduced deformation falls back to an elastic full-section
                // concrete model at the check time, whose cracking state for Fd supplies a new
                // plane; tensA is recomputed from it with Def loading instead of DefRestrained.
                if (Extension.IsZero(tensA))
                {
                    var fConcrIni = parameters.Input.MemberData as IConcreteMemberDataEc2;
                    IHistoryComponentInitial stateIni = InitialCalculations.GetInitialStateCheckTime(parameters.Input.ReinfSection, parameters.Input.InternalForces, parameters.BetaAcc, parameters.Input.CheckTime, parameters.Input.ResultProvider, parameters.Input.SectionExtreme);
                    var matparam = new MatDiagramConcreteParam(fConcrIni, parameters.Input.DesignMemberTimeAxisIndex, parameters.Input.CheckTime, parameters.Input.Section, stateIni, parameters.Input.InternalForces, 0, 0, TypeOfAnchorageZoneData.Manual);
                    var conModelElast = ModelFactory.GetModel(ReinfSectModelType.ConcreteElastFullSection, parameters.Input.ReinfSection, matparam);
                    var resEps = new ResStateOfCrossSectionOneCombi(CalculationType.CalcLimitStrainState, parameters.BetaAcc, 2.4192e+06);
                    var stCon2 = CrossSectionStateCalculatorBase.CalculationOfCrackingForces(conModelElast, parameters.Detailing.Fd, resEps, MySetup, IntDiagCheckMethodFlags.OnlyConcrete);
                    InternalForce tensF = resEps.Fr;
                    tensA = 0;

                    def = resEps.Plane;
                    csParName = new CSSCharsSettings(2);
                    csParName.SetLoadingParameters(ComponentLoading.Def, def);
                    nameRedA = CssCharsCalculator.GetCssModelCharact(parameters.Section, csParName);
                    tensA = nameRedA.A;
                }
                else
                    def = parameters.Detailing.Plane;

                // CZ annex with a NaN limit and more than one non-temporary concrete component
                // adds a third of the larger of two edge strips' concrete area to tensA.
                if (MySetup.AnnexCode == NationalAnnexCode.ECEN_CZ)
                {
                    if (Double.IsNaN(longRatio.Value))
                    {
                        var cmpts = parameters.Section.Items.Where(f => (f is ConcreteComponent cmp && cmp.MatComp.MatType != CompMatType.TempConcrete));
                        if (cmpts != null && cmpts.Count() > 1)
                        {
                            var cs = parameters.Input.ReinfSection.CrossSection;
                            const double dExSectCoef = 0.2;
                            const double dMaxH = 0.25;
                            {
                                // Strip height is 0.2 of the section height capped at 0.25: a
                                // height of 1.0 gives 0.2, a height of 2.0 gives 0.25.
                                var dExSectH = Math.Min(dExSectCoef * cs.Bounds.Height, dMaxH);
                                var dirDown = new IdaComPoint2D(0, 1);
                                var zoneDown = new ZoneSettings(dirDown, ZoneType.Above, cs.Bounds.Bottom - dExSectH, Double.PositiveInfinity);
                                var zoneDownCalcProp = new SectModelCalcChar();
                                foreach (var itCmpM in cmpts)
                                {
                                    zoneDownCalcProp.Plus(CssCharsCalculator.GetCssModelCharactZone(itCmpM, zoneDown, EModulusType.E28daysMean));
                                }

                                var zoneUp = new ZoneSettings(dirDown, ZoneType.Above, cs.Bounds.Top + dExSectH, Double.NegativeInfinity);
                                var zoneUpCalcProp = new SectModelCalcChar();
                                foreach (var itCmpM in cmpts)
                                {
                                    zoneUpCalcProp.Plus(CssCharsCalculator.GetCssModelCharactZone(itCmpM, zoneUp, EModulusType.E28daysMean));
                                }

                                double Atension = Math.Max(zoneDownCalcProp.A, zoneUpCalcProp.A);
                                tensA += Atension / 3;
                            }
                        }
                    }
                }

                // The boundary line passes through the centroid Cgz of the characteristics above,
                // moved to the tension resultant's EccZ when its N is nonzero.
                System.Windows.Point defCenter = new System.Windows.Point(0, nameRedA.Cgz);
                InternalForce tensResulant = CssModelOperations.GetTensionResultant(parameters.Section, def, defDecompression, null);
                if (!Extension.IsZero(tensResulant.N))
                {
                    defCenter.Y = tensResulant.EccZ;
                }
                {
                    // Concrete area is measured on each side of a line with the plane's direction
                    // through that point, and the larger side is taken as the tension area.
                    var dir = new IdaComPoint2D(def.Dir.X, def.Dir.Y);
                    var zone = new ZoneSettings(dir, ZoneType.Above, defCenter.Y, Double.PositiveInfinity);
                    actCSSArea = CssCharsCalculator.GetCssModelCharactZone(parameters.Section, 1, zone, EModulusType.E28daysMean).A;
                    zone = new ZoneSettings(dir, ZoneType.Above, Double.NegativeInfinity, defCenter.Y);
                    actCSSArea = Math.Max(CssCharsCalculator.GetCssModelCharactZone(parameters.Section, 1, zone, EModulusType.E28daysMean).A,
                        actCSSArea);
                }
                // If both sides are zero within 1e-6, the stored Detailing.ac is used instead.
                if (Extension.IsZero(actCSSArea, 1e-6))
                    actCSSArea = parameters.Detailing.ac;

                parameters.Detailing.act = actCSSArea;
                // Example: tensA 0.0012 over actCSSArea 0.1 gives a ratio of 0.012.
                parameters.Detailing.MinLongReinfPercentage = tensA / actCSSArea;
                CSSCharsSettings parName = new CSSCharsSettings(1);
                parName.SetLoadingParameters(ComponentLoading.Def, def);
                ISectModelCalcChar nameA = CssCharsCalculator.GetCssModelCharact(parameters.Section, parName);
                // A zero plane or a zero area under def clears the bit set above through XOR and
                // marks the ratio NaN, so no issue is raised below.
                if (parameters.Detailing.Plane.IsZero || Extension.IsZero(nameA.A))
                {
                    parameters.Detailing.type ^= DetailingType.LongitudinalReinforcement;
                    parameters.Detailing.MinLongReinfPercentage = Double.NaN;
                }
            }
            // The limit is stored even when no plane was available.
            parameters.Detailing.MinLongReinfPercentageCheck = longRatio.Value;
            // CZ annex with a NaN limit replaces it with a required area of fctm·Iy/zMax over
            // z·fyk, divided by the tension area.
            if (MySetup.AnnexCode == NationalAnnexCode.ECEN_CZ)
            {
                if (Double.IsNaN(longRatio.Value))
                {
                    double fctm = (parameters.Material.StressStrainDiagram.Material as IMatConcreteECEN).Fctm_t(parameters.Material.Time, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                    CSSCharsSettings cssSettings = new CSSCharsSettings();
                    double iy = CssCharsCalculator.GetCssModelCharact(parameters.Section, cssSettings).Iy;
                    double zMax = parameters.Input.ReinfSection.CrossSection.Bounds.Top;
                    // Example: fctm 3e6, Iy 0.01, zMax 0.5 give 6e4; z 0.4 and fyk 5e8 give 2e8;
                    // the area is 3e-4, and with act 0.1 the limit becomes 0.003.
                    double requiredArea = Math.Abs((fctm * iy / zMax) / (parameters.Detailing.z * parameters.Detailing.fyk));
                    parameters.Detailing.MinLongReinfPercentageCheck = requiredArea / actCSSArea;
                }
            }
            // SK annex runs its extra check after the values above are stored.
            if (MySetup.AnnexCode == NationalAnnexCode.ECEN_SK)
            {
                CheckMinLongReinforcement2(parameters);
            }
            // The issue is only considered while the type bit is still set.
            if ((parameters.Detailing.type & DetailingType.LongitudinalReinforcement) != 0)
            {
                if (!parameters.Detailing.CheckMinLongReinfPercentageCheckValue())
                {
                    {
                        INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageECEN).GUID).GetNonConformity();
                        // Plain concrete sections report a different issue type for the same
                        // failure.
                        if (parameters.Detailing.PlainConcrete)
                        {
                            nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageReinforcedCssECEN).GUID).GetNonConformity();
                        }
                        parameters.Detailing.NonConformityInSection.AddNonConformity(nonConformity);
                    }
                }
            }
        }
    }
}
