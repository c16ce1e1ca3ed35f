/*
 * Runs Eurocode 2 detailing checks on one section for one load combination: stirrup spacing along
 * the member, the transverse distance between stirrup legs, torsion stirrup spacing, and column
 * limits on longitudinal bars (percentage, diameter and count). Most checks follow the same path.
 * They return early when their bit is missing from data.Flags2. They ask MySetup for a
 * national-annex limit and return when it is null. Otherwise they set their bit in
 * data.Detailing.type, store the limit and the measured value on data.Detailing, and add a
 * non-conformity to the section's list when the Check…Value call fails. RunDetailingChecks2 sets
 * the order for the general and column checks, and the shear-spacing methods here are not among
 * its calls.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using CI.Math;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Concrete.ReinforcedSection;
using System.Windows;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Represents parent class of calculator that performs all detailing calculations.
    /// </summary>
    public partial class CheckDetailingBaseEC2 : CalculatorULSBaseEC2
    {
        #region shear detailing checks


        /// <summary>
        /// The maximum longitudinal spacing of shear assemblies
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMaxShearReinfDistance(DetailingContext data)
        {
            // When the bit is absent from Flags2, nothing is written to Detailing, so this check
            // leaves no limit, value or non-conformity in the results.
            if ((data.Flags2 & DetailingType.MaxShearReinfDistanceCheck) == DetailingType.None)
            {
                return;
            }

            // The angle passed to the annex limit is fixed at a right angle (π/2 rad, 90°).
            double theta = (System.Math.PI / 2);
            // derivationFactor, vrdc and vrdmax stay zero unless the Croatian annex applies, so
            // other annexes receive zeros for them.
            double derivationFactor = 0;
            double vrdc = 0;
            double vrdmax = 0;
            // Only the plain Croatia code takes this branch here, whereas the transverse-distance
            // check below also accepts CroatiaAmLimVaRatio.
            if (MySetup.AnnexCode == NationalAnnexCode.Croatia)
            {
                //EN1992-2 Eq 12.26_HR recommendation
                derivationFactor = CssModelOperations.GetCssDepth(data.Section, new IdaComPoint2D(0, 1));
                
                // Fetches the shear resistance result of this combination and section to supply
                // vrdc and vrdmax for the annex formula.
                var shear = ResultHelperEC2.GetShearResult(data.ActionsResult, data.CalcSection, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as IResULSShearOneCombiEC2;
                vrdc = shear.vrdc;    //EN1992-2 Eq 12.26_HR
                vrdmax = shear.vrdmax;//[HR/SLO]Eq 12.26_HR
            }
            //EN 1992-1-1 9.2.2(6)
            double? ver = MySetup.NA_9_2_2_6_MaxShearReinfDistBeam(data.Detailing.d, theta, ((ResOneCombiBase)data.Detailing).Fd.GetQ(), vrdc, vrdmax, data.Detailing.fck, derivationFactor);
            // Returning before the type bit is set keeps this check out of the reported detailing
            // entirely.
            if (ver == null) //Maximum shear reinforcement distance is invalid value - no reduction is done
            {
                return;
            }
            //EN 1992-1-1 Figure 9.5N
            if ((data.Detailing.type & DetailingType.MaxShearReinfDistanceCheck) == 0)
            {
                // OR-ing the bit is idempotent, so the surrounding test only avoids a repeated
                // write.
                data.Detailing.type |= DetailingType.MaxShearReinfDistanceCheck;
            }
            double ld = double.PositiveInfinity; 
            // Taking the minimum against +∞ returns the limit unchanged, e.g. ver = 300 gives ld =
            // 300.
            ld = System.Math.Min(ver.Value, ld);

            data.Detailing.MaxShearReinfDistanceCheck = ld;
            StirrupSettings stirrupSettings = new StirrupSettings(StirrupType.Transverse, data.StirrupsPosition, ((ResOneCombiBase)data.Detailing).Fd.GetShearDirection());
            // The measured value is the largest spacing of transverse stirrups at
            // data.StirrupsPosition, taken in the shear direction of the design forces.
            data.Detailing.MaxShearReinfDistance = CssModelStirrupOperations.GetMaxStirrupDistance(data.ShearReinforcement, stirrupSettings);
            //check
            if (!data.Detailing.CheckMaxShearReinfDistanceCheckValue())
            {
                // The issue is looked up by the GUID of the non-conformity class and added to this
                // section's list, so one failing check adds one entry.
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxShearReinfDistanceECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }
        /// <summary>
        /// The U MLS detailing maximum spacing of torsion stirrups
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMaxSpacingOfTorsionStirrups(DetailingContext data)
        {
            // Skipped entirely when this check is not requested in Flags2.
            if ((data.Flags2 & DetailingType.MaxSpacingOfTorsionStirrups) == DetailingType.None)
            {
                return;
            }

            // A section without stirrups records nothing for this check.
            if (data.ReinfSection.ShearReinf.Stirrups.Count < 1)
                return;

            bool hasTorsion = false;

            // hasTorsion becomes true at the first stirrup with TorsionCheck set, and the loop
            // stops there.
            foreach (var item in data.ReinfSection.ShearReinf.Stirrups)
            {
                if (item.TorsionCheck == true)
                {
                    hasTorsion = true;
                    break;
                }
                else
                {
                    hasTorsion = false;
                }
            }
            
            // Both the setup switch and at least one torsion stirrup are required before any limit
            // is computed.
            if (!MySetup.MaxSpacingOfTorsionStirrups || !hasTorsion)
            {
                return;
            }
            //EN 1992-1-1 CEN 9.2.3(3) b)
            double? q = data.ReinfSection.CrossSectionCompOutline() / 8;

            // First estimate of the limit: the outline value divided by 8, capped by the smaller
            // side of the section's bounding box, e.g. 2000 / 8 = 250 and a 300 × 500 box gives
            // min(250, 300) = 250.
            q = System.Math.Min(q.Value, System.Math.Min(data.ReinfSection.CrossSection.Bounds.Height, data.ReinfSection.CrossSection.Bounds.Width));
            // Without the IReinfSectionData attribute, the bounding-box estimate above stays as
            // the limit.
            IReinfSectionData rsd = ((IMemberAttributes)data.ReinfSection).GetAttribute<IReinfSectionData>();
            if (rsd != null)
            {
                IList<IOneStirrup> oss = null;
                IRegion2D lr = null;
                IRegion2D lrCut = null;
                double region2DArea = 0;
                double height;
                double width;
                // These torsion dimensions are inputs to CalculateDataForTorsionCheck and remain
                // the cap at the final minimum when that call returns false.
                CssModelOperations.CrossSectionTorsionDimensions(data.Section, out width, out height);
                // When the torsion data succeeds, the region lr replaces the earlier estimate.
                // Width and height take the region's bounds crosswise, but they are only used
                // together in a minimum, so q is the same either way.
                if (rsd.CalculateDataForTorsionCheck(ref oss, ref lr, ref lrCut, ref region2DArea, data.Section, data.ReinfSection, height, width, null, MySetup as ICalculationSetup, null))
                {
                    height = lr.Outline.Bounds.Width;
                    width = lr.Outline.Bounds.Height;
                    // q is overwritten, not combined with the earlier value, e.g. an outline
                    // length of 1600 gives 200 and bounds of 250 × 450 then give min(200, 250) =
                    // 200.
                    q = (lr.Outline.Length) / 8;
                }
                q = System.Math.Min(q.Value, System.Math.Min(width, height));
            }
            //EN 1992-1-1 Figure 9.5N
            if ((data.Detailing.type & DetailingType.MaxSpacingOfTorsionStirrups) == 0)
            {
                data.Detailing.type |= DetailingType.MaxSpacingOfTorsionStirrups;
            }
            double ld = double.PositiveInfinity;
            ld = System.Math.Min(q.Value, ld);

            data.Detailing.MaxSpacingOfTorsionStirrups = ld;
            StirrupSettings stirrupSettings = new StirrupSettings(StirrupType.OneLeg, data.StirrupsPosition, ((ResOneCombiBase)data.Detailing).Fd.GetShearDirection());
            // The measured largest spacing of one-leg stirrups ends up in
            // MaxSpacingOfTorsionStirrups, while the limit q is stored in the Check property
            // below.
            data.Detailing.MaxSpacingOfTorsionStirrups = CssModelStirrupOperations.GetMaxStirrupDistance(data.ShearReinforcement, stirrupSettings);

            data.Detailing.MaxSpacingOfTorsionStirrupsCheck = q.Value;
            //check
            if (!data.Detailing.CheckMaxSpacingOfTorsionStirrupsCheckValue())
            {
                // A failed comparison adds the torsion-spacing non-conformity to this section.
                GALVENO.Services.NonConformity.INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxSpacingOfTorsionStirrupsECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }

        /// <summary>
        /// The maximum longitudinal spacing between shear legs
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMaxShearReinfTransDistance2(DetailingContext data)
        {
            // Skipped when this check is not requested in Flags2.
            if ((data.Flags2 & DetailingType.MaxShearReinfTransvDistanceCheck) == DetailingType.None)
            {
                return;
            }

            double derivationFactor = 0;
            double vrdmax = 0;
            // Both Croatian annex codes take this branch, and only vrdmax is needed for the
            // transverse limit.
            if (MySetup.AnnexCode == NationalAnnexCode.Croatia || MySetup.AnnexCode == NationalAnnexCode.CroatiaAmLimVaRatio)
            {
                //EN1992-2 Eq 12.26_HR recommendation
                derivationFactor = CssModelOperations.GetCssDepth(data.Section, new IdaComPoint2D(0, 1));

                vrdmax = (ResultHelperEC2.GetShearResult(data.ActionsResult, data.CalcSection, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as IResULSShearOneCombiEC2).vrdmax;//[HR/SLO]Eq 12.26_HR
            }
            //EN 1992-1-1 9.2.2(8) (HR recommendation) (SLO, DK - 0.6)
            double? lt = MySetup.NA_9_2_2_8_MaxShearReinfTransDist(data.Detailing.d, ((ResOneCombiBase)data.Detailing).Fd.GetQ(), vrdmax, data.Detailing.fck, derivationFactor);
            // A null limit means the annex gives no value, so nothing is recorded for this check.
            if (lt == null) //Maximum shear reinforcement distance is invalid value - no reduction is done
            {
                return;
            }
            //EN 1992-1-1 Figure 9.5N
            if ((data.Detailing.type & DetailingType.MaxShearReinfTransvDistanceCheck) == 0)
            {
                data.Detailing.type |= DetailingType.MaxShearReinfTransvDistanceCheck;
            }
            data.Detailing.MaxShearReinfTransDistanceCheck = lt.Value;
            StirrupSettings stirrupSettings = new StirrupSettings(StirrupType.Transverse, data.StirrupsPosition, ((ResOneCombiBase)data.Detailing).Fd.GetShearDirection());
            // The measured value is the largest transverse distance between legs of transverse
            // stirrups in the current shear direction.
            data.Detailing.MaxShearReinfTransDistance = CssModelStirrupOperations.GetMaxTransDistance(data.ShearReinforcement, stirrupSettings);
            //check
            if (!data.Detailing.CheckMaxShearReinfTransDistanceCheckValue())
            {
                // A failed check adds the transverse-distance non-conformity to this section.
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxShearReinfTransDistanceECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }
        #endregion

        #region general reinforcement detailing checks

        /// <param name="data">The data</param>
        private void RunDetailingChecks2(DetailingContext data)
        {
            // Runs before the component counts are tested, so it applies even to sections without
            // bars.
            CheckExistingLongReinforcement(data);

            // With zero longitudinal components, only the single no-longitudinal-reinforcement
            // non-conformity is raised, instead of running each bar check against an empty set.
            if (data.Section.ComponentCount(ComponentType.LongitudinalReinforcement) > 0)
            {
                CheckMinLongReinfPercentage(data);
                CheckMaxLongReinfPercentage(data);
                CheckMinLongReinfDistance2(data);
                CheckMaxLongReinfDistance(data);
                CheckMinLongReinfDiameter(data);
                CheckMinLongReinfNumber(data);
            }
            else
            {
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoLongitudinalReinforcementECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
            //shear reinforcement
            if (data.Section.ComponentCount(ComponentType.Stirrups) > 0)
            {
                // The stirrup checks run only when at least one stirrup component exists.
                // Otherwise the no-shear-reinforcement issue is recorded once.
                CheckColumnShearReinfDistance(data);
                CheckMinShearReinfDiameter(data);
                CheckShearReinfSpacing(data);
            }
            else
            {
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingNoShearReinforcementECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
            // Tendon and duct distance checks run whatever reinforcement the section has.
            CheckPreTensionedTendonDistances(data);
            CheckDuctDistances(data);
        }

        #endregion general reinforcement detailing checks

        #region reinforced column detailing checks
        /// <summary>
        /// The U MLS detailing minimum longitudinal reinforcement percentage column
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMinLongReinfPercentage(DetailingContext data)
        {
            if ((data.Flags2 & DetailingType.MinLongReinfPercentageCheck) == DetailingType.None)
            {
                return;
            }

            // The limit depends on the axial force N, fyd, the concrete area ac and whether the
            // project uses EN 1992-2.
            double? minReinfPerc = MySetup.NA_9_5_2_2_MinLongReinfPercColumn(((ResOneCombiBase)data.Detailing).Fd.N, data.Detailing.fyd, data.Detailing.ac,MyProjectDataConcrete.CodeEN1992_2);
            //table 9.5N

            if (minReinfPerc == null) //Minimum longitudinal reinforcement value hasn't been calculated
            {
                return;
            }

            if ((data.Detailing.type & DetailingType.MinLongReinfPercentageCheck) == 0)
            {
                data.Detailing.type |= DetailingType.MinLongReinfPercentageCheck;
            }

            data.Detailing.MinLongReinfPercentageCheck = minReinfPerc.Value;
            // The ratio uses the total area of all reinforcement components over ac, e.g. 1256 /
            // 90000 ≈ 0.014. With ac = 0, double division yields infinity or NaN.
            data.Detailing.MinLongReinfPercentage = CssModelReinforcementOperations.GetArea<IReinforcementComponent>(data.Section) / data.Detailing.ac;

            //check
            if (!data.Detailing.CheckMinLongReinfPercentageCheckValue())
            {
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageECEN).GUID).GetNonConformity();
                // For plain concrete a different issue replaces the general one, so only one of
                // the two is added.
                if (data.Detailing.PlainConcrete)
                {
                    nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfPercentageReinforcedCssECEN).GUID).GetNonConformity();
                }
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }

        /// <summary>
        /// The U MLS max long reinforcement percentage column
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMaxLongReinfPercentage(DetailingContext data)
        {
            if ((data.Flags2 & DetailingType.MaxLongReinfPercentageCheck) == DetailingType.None)
            {
                return;
            }

            // The limit takes no section input and is a fixed annex value.
            double? maxReinfPerc = MySetup.NA_9_5_2_3_MaxLongReinfPercColumn();//we have to check the value again there could be anex with set value 
            //EN 1992-1-1 9.5.2(3)
            if (maxReinfPerc == null)
            {
                return;
            }
            //EN 1992-1-1 9.5.2(3)
            if ((data.Detailing.type & DetailingType.MaxLongReinfPercentageCheck) == 0)
            {
                data.Detailing.type |= DetailingType.MaxLongReinfPercentageCheck;
            }

            data.Detailing.MaxLongReinfPercentageCheck = maxReinfPerc.Value;
            // The same area ratio as in the minimum check is compared here against the upper
            // limit.
            data.Detailing.MaxLongReinfPercentage = CssModelReinforcementOperations.GetArea<IReinforcementComponent>(data.Section) / data.Detailing.ac;
            //check
            if (!data.Detailing.CheckMaxLongReinfPercentageCheckValue())
            {
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMaxLongReinfPercentageECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }

        }

        /// <summary>
        /// The minimum diameter of longitudinal rebars in column
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMinLongReinfDiameter(DetailingContext data)
        {
            //Counter supoptimal design due to chamfers artificially increase cross section area
            //but to ensure emergency force redistribution 
            if ((data.Flags2 & DetailingType.MinLongReinfDiameterCheck) == DetailingType.None)
            {
                return;
            }

            // The smaller of the depths along (1,0) and (0,1) is the thinnest dimension, e.g. a
            // 300 × 500 section gives 300, which sets the annex minimum diameter.
            double min = System.Math.Min(CssModelOperations.GetCssDepth(data.Section, new IdaComPoint2D(1, 0)), CssModelOperations.GetCssDepth(data.Section, new IdaComPoint2D(0, 1))); //thinest csssection dimension
            //EN 1992-1-1 NA 9.5.2(1)
            double? minLongReinfDiam = MySetup.NA_9_5_2_1_MinLongReinfDiamColumn(min);
            //EN 1992-1-1 NA 9.5.2(1)
            if (minLongReinfDiam == null)
            {
                return;
            }

            if ((data.Detailing.type & DetailingType.MinLongReinfDiameterCheck) == 0)
            {
                data.Detailing.type |= DetailingType.MinLongReinfDiameterCheck;
            }            
            //EN 1992-1-1 NA 9.5.2(1)
            data.Detailing.MinLongReinfDiameterCheck = minLongReinfDiam.Value;

            // The measured value is the smallest diameter among the section's reinforcement
            // components.
            data.Detailing.MinLongReinfDiameter = CssModelReinforcementOperations.GetMinDiameter<IReinforcementComponent>(data.Section);
            //check
            if (!data.Detailing.CheckMinLongReinfDiameterCheckValue())
            {
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfDiameterECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }

        /// <summary>
        /// UMLS Minimum column reinforcement U MLS RC fyk, shape = circular
        /// </summary>
        /// <param name="data">The data</param>
        private void CheckMinLongReinfNumber(DetailingContext data)
        {
            if ((data.Flags2 & DetailingType.MinLongReinfNumberCheck) == DetailingType.None)
            {
                return;
            }

            // The limit takes no argument, and this code does not test the section shape, so any
            // section reaching here is checked.
            double? minNoOfBars = MySetup.NA_9_5_2_4_MinNoBarCircColumn();
            //EN 1992-1-1 NA 9.5.2(4)
            if (minNoOfBars == null)
            {
                return;
            }

            if ((data.Detailing.type & DetailingType.MinLongReinfNumberCheck) == 0)
            {
                data.Detailing.type |= DetailingType.MinLongReinfNumberCheck;
            }

            data.Detailing.MinLongReinfNumberCheck = minNoOfBars.Value; //6 bars or corresponding by NA

            // The measured value is the number of longitudinal reinforcement components in the
            // section.
            data.Detailing.MinLongReinfNumber = data.Section.ComponentCount(ComponentType.LongitudinalReinforcement);
            //check
            if (!data.Detailing.CheckMinLongReinfNumberCheckValue())
            {
                // A count below the limit adds the minimum-number non-conformity to this section.
                INonConformity nc = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(UlsDetailingMinLongReinfNumberECEN).GUID).GetNonConformity();
                ((ResOneCombiBase)data.Detailing).NonConformityInSection.AddNonConformity(nc);
            }
        }
        #endregion
    }
}
