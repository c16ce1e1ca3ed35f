/*
 * Runs three checks of a concrete section's shear resistance and derives a reduction factor from
 * its shape and stirrups. CheckVrdc, CheckVrdr and CheckVrdmax all read from and write to the same
 * result object in data.res. Each one stores its intermediate values there. Each may lower the
 * running design resistance vrd and may add a non-conformity to the section. CheckVrdr and
 * CheckVrdmax read vrdc and vrd, so they depend on values that CheckVrdc sets.
 * GetStrengthReductionFactor is a static helper. It returns a chi factor, or NaN when its
 * conditions do not apply.
 */
using System;
using System.Linq;
using System.Windows;
using GALVENO.Common;
using GALVENO.Exceptions;
using GALVENO.Geometry2D;
using GALVENO.Math;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Code;
using GALVENO.Services.Concrete.ServicePoint.CodeFX;
using GALVENO.Services.Concrete.ServicePoint.Exceptions;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Software;
using GALVENO.Services.Concrete.ServicePoint.Utils;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    using Math = System.Math;

    public partial class CheckShearBaseEC2 : ServicePoint.Calculations.CalculatorULSBaseEC2
    {
        /// <summary>
        /// Sets the method to Vrdc and computes vrdc as fcvd·ac/kp. Here fcvd is a shear stress
        /// built from the design tensile strength and the axial stress sigmacp. It also resets
        /// CheckValue and makes vrdc the starting value of vrd, which the later checks may only
        /// lower.
        /// </summary>
        private void CheckVrdc(ShearCheckContext data)
        {
            data.res.method = ShearMethod.Vrdc;
            data.res.methodVrdc = ShearMethod.Vrdc;

            double kp;
            // When the compressed-concrete force is zero, ac, iy and sy are not recomputed, so kp
            // uses whatever values data.res already holds.
            if (!CssModelCalculations.Fcc(data.css, data.strain).IsZero())
            {
                var zonePSonly = new GALVENO.Geometry2D.IdaComPoint2D(0, 1);

                // The zone spans the full section depth. Its first moment sy, taken with
                // stress-relief moduli, feeds kp together with ac, bw and iy.
                var zoneCss = new ZoneSettings(zonePSonly, ZoneType.StressDiagram, 0, CssModelOperations.GetCssDepth(data.css, zonePSonly));
                data.res.ac = CssModelOperations.GetAcc(data.css, data.strain);
                data.res.iy = CssCharsCalculator.GetCssModelCharact(data.css, new CSSCharsSettings(), false).Iy;
                data.res.sy = CssCharsCalculator.GetCssModelCharactZone(data.css, 1, zoneCss, EModulusType.StressRelief).Sy;
            }

            kp = MySetup.NA_12_6_3_2_CoeffKp(data.res.sy, data.res.ac, data.res.bw, data.res.iy);
            data.res.kp = kp;

            double sigmacp = CalcConcreteAxialStress(data, false, false, double.NaN);

            data.res.sigmacp = sigmacp;

            double fundamentalPart = GetConcreteDesignStrength(data, MySetup.NA_12_3_1_1_alphaccpl_92_1_1());
            double fctd = ((IMatConcreteECEN)data.diagram.StressStrainDiagram.Material).Fctd_t(MySetup.NA_12_3_1_1_alphactpl_92_1_1(), MySetup.NA_2_4_2_4_1_gammac(data.partialSafetyFactor),
                      data.diagram.Time, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            data.res.fctd = fctd;
            // Worked example: fundamentalPart = 20 and fctd = 1.5 give 1.5·21.5 = 32.25. Its
            // square root is 5.679, so sigmaclim = 20 − 11.36 = 8.64.
            double sigmaclim = fundamentalPart - 2 * Math.Pow(fctd * (fctd + fundamentalPart), 0.5);
            data.res.sigmaclim = sigmaclim;

            double fcvd = 0.0;

            // With the numbers above and sigmacp = 2 (not above 8.64), fcvd = 2.25 + 3 = 5.25, and
            // the square root below gives 2.29.
            if (sigmacp.IsLesserOrEqual(sigmaclim))
            {
                fcvd = Math.Pow(fctd, 2) + sigmacp * fctd;
            }
            else
            {
                // In this branch the bracket also stays squared, and the common square root below
                // turns it into a stress, as in the other branch.
                fcvd = Math.Pow(fctd, 2) + sigmacp * fctd - Math.Pow((sigmacp - sigmaclim) / 2, 2);
                fcvd = Math.Max(fcvd, 0); // a bracket below zero (e.g. from rounding) counts as 0
            }
            // The bracket can only be negative in the first branch. A negative value gives fcvd =
            // 0 and therefore vrdc = 0, rather than the NaN a square root would return.
            if (fcvd.IsGreaterOrEqual(0))
                data.res.fcvd = Math.Pow(fcvd, 0.5);
            else
                data.res.fcvd = 0;

            double vrdc = data.res.fcvd * data.res.ac / kp;

            data.res.vrdc = vrdc;
            data.res.CheckValue = 0;
            data.res.vrd = vrdc;

            // CheckVrdcCheckValue compares the stored values. If it fails, a concrete-failure
            // non-conformity is recorded, but the method goes on and vrd stays at vrdc.
            if (!data.res.CheckVrdcCheckValue())
            {
                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearConcreteFailureECEN).GUID).GetNonConformity();
                data.res.NonConformityInSection.AddNonConformity(nonConformity);
            }
        }

        /// <summary>
        /// Computes vrdr = 0.5·bw·d·ni·fcvd, using the coefficient ni and a design strength based
        /// on alphacc. For example, bw = 0.3, d = 0.5, ni = 0.6 and fcvd = 20e6 give 0.9e6. The
        /// result is always stored, but it caps vrd only under the condition below.
        /// </summary>
        private void CheckVrdr(ShearCheckContext data)
        {
            var mat = (IMatConcreteECEN)data.diagram.StressStrainDiagram.Material;
            double fck = mat.Fck_t(data.diagram.Time, data.charCompressiveStrength, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());

            double ni = MySetup.NA_6_2_2_6_CoeffNi(fck,
                MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck), CalculationType.FullCrackedSection, CssJointType.ElementEnd);
            data.res.ni = ni;


            double fcvd =  GetConcreteDesignStrength(data, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck));

            double vrdr = 0.5 * data.res.bw * data.res.d * ni * fcvd;

            data.res.vrdr = vrdr;


            // If |ved/vrdc| is above LimitCheckValue, vrd is left unchanged and no check is made.
            // For example, ved = 150 with vrdc = 100 and a limit of 1 gives 1.5 and skips the
            // check. If vrdc is zero, the ratio is not formed and the check runs.
            bool checkVrdmaxLimitVrdmax = true;
            if (!data.res.vrdc.IsZero())
                if (Math.Abs(data.res.ved / data.res.vrdc).IsGreater(data.res.LimitCheckValue))
                    checkVrdmaxLimitVrdmax = false;

            if (checkVrdmaxLimitVrdmax)
            {

                data.res.vrd = Math.Min(vrdr, data.res.vrd);

                if (!data.res.CheckVrdrCheckValue())
                {
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearForceWithoutReductionECEN).GUID).GetNonConformity();
                    data.res.NonConformityInSection.AddNonConformity(nonConformity);
                }
            }
        }

        /// <summary>
        /// Computes the strut resistance vrdmax from alphacw, ni1 and fcvd. It uses two terms, for
        /// stirrups (alpha) and bent bars (alphab), when vrds is non-zero, and a single smeared
        /// formula otherwise. It then may cap vrd and flags a section whose vrdc check passes while
        /// the unreduced force exceeds vrdmax.
        /// </summary>
        private void CheckVrdmax(ShearCheckContext data, bool strutsWithInclinedCompressionChords)
        {
            // When theta is zero, nothing is computed and every value from earlier checks stays as
            // it was.
            if (data.res.theta.IsZero())
                return;

            double alphacw, sigmacp2;
            alphacw = CalculateAlphaCw(data, out sigmacp2);
            data.res.alphacw = alphacw;
            data.res.sigmacp2 = sigmacp2;

            // An alphacw of zero with a non-zero ved records a non-conformity and sets an infinite
            // check value. The method still continues, so vrdmax then comes out as zero.
            if (data.res.alphacw.IsZero())
            {
                if (!data.res.ved.IsZero())
                {
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearAlphaCwNotCalculatedECEN).GUID).GetNonConformity();
                    data.res.NonConformityInSection.AddNonConformity(nonConformity);
                    data.res.CheckValue = data.res.InfinityCheckValue;
                }
            }

            // ctg holds tan(theta), so every 1/ctg below is the cotangent of theta. With inclined
            // compression chords, the square root of that tangent is used instead.
            double ctg = Math.Tan(data.res.theta);

            if (strutsWithInclinedCompressionChords)
                ctg = Math.Sqrt(ctg);

            double fs = Math.Abs(data.res.Fd.GetQ() / ctg);
            data.res.fs = fs;

            double fck = ((IMatConcreteECEN)data.diagram.StressStrainDiagram.Material).Fck_t(data.diagram.Time, data.charCompressiveStrength, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
            double fcvd =
                GetConcreteDesignStrength(data, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck));

            // In this branch, each new term equals v times the stored vrds_s or vrds_b. If vrds_b
            // is zero, vrdmax reduces to alphacw·ni1·fcvd·denigmrds, the same as the smeared
            // formula. When the denominator is zero, vrdmax keeps its earlier value.
            if (!data.res.vrds.IsZero())
            {
                double denigmrds = (data.res.bw * data.res.z * (1 / ctg + 1 / Math.Tan(data.res.alpha)) / (1 + Math.Pow(1 / ctg, 2)));
                double denigmrdb = (data.res.bw * data.res.z * (1 / ctg + 1 / Math.Tan(data.res.alphab)) / (1 + Math.Pow(1 / ctg, 2)));
                double vedreds = (data.res.vrds_s / denigmrds);
                double vedured = (data.res.vrds_b / denigmrdb);

                double denominator = vedreds + vedured;
                if (!denominator.IsZero())
                {
                    double v =
                        alphacw * data.res.ni1 *
                        fcvd / denominator;

                    double vrds_s = data.res.bw * data.res.z * v * vedreds * (1 / ctg + 1 / Math.Tan(data.res.alpha)) / (1 + Math.Pow(1 / ctg, 2));
                    double vrds_b = data.res.bw * data.res.z * v * vedured * (1 / ctg + 1 / Math.Tan(data.res.alphab)) / (1 + Math.Pow(1 / ctg, 2));

                    double vrdmax = vrds_s + vrds_b;

                    data.res.vrdmax = vrdmax;
                }
            }
            else // odd number of stirrups in the section - smeared stirrups
            {
                double vrdmax = alphacw * data.res.bw * data.res.z * data.res.ni1 * fcvd * (1 / ctg + 1 / Math.Tan(data.res.alpha)) / (1 + Math.Pow(1 / ctg, 2));
                data.res.vrdmax = vrdmax;
            }

            if (!data.res.vrdmax.IsZero())
            {
                // check whether strut strength is not exceeded
                double sigmac = fcvd * data.res.ved / data.res.vrdmax;
                data.res.sigmac = sigmac;
            }


            // The condition reduces to "vrd equals vrds, or vrdmax ≥ vrd". In the second case the
            // Min leaves vrd unchanged, so vrd is lowered only when it still equals vrds. When vrd
            // differs from vrds and is above vrdmax, neither the cap nor the check happens.
            if (data.res.vrd.IsEqual(data.res.vrds, 1e-10) || !data.res.vrd.IsEqual(data.res.vrds, 1e-10) && data.res.vrdmax.IsGreaterOrEqual(data.res.vrd, 1e-10))
            {
                data.res.vrd = Math.Min(data.res.vrdmax, data.res.vrd);

                if (!data.res.CheckVrdmaxCheckValue())
                {
                    INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearStrutFailureECEN).GUID).GetNonConformity();
                    data.res.NonConformityInSection.AddNonConformity(nonConformity);
                }
            }

            // Runs only when both resistances are non-zero. Example: limit 1, ved = 80 and vrdc =
            // 100 give 0.8, which passes. If ved_notreduced = 150 and vrdmax = 120, that ratio is
            // 1.25, which exceeds the limit and is flagged.
            if (!data.res.vrdc.IsZero())
            {
                if (!data.res.vrdmax.IsZero())
                {

                    double resCheck = Math.Abs(data.res.ved / data.res.vrdc);
                    var resCheckNotRedued = Math.Abs(data.res.ved_notreduced / data.res.vrdmax);
                    var limit = data.res.LimitCheckValue;

                    // The flag applies only if at least one section item has the Member design
                    // type.
                    if (data.css.Items.Any(p => p.DesignType == DesignTypeEnum.Member))
                    {
                        if (resCheck.IsLesserOrEqual(limit, 1e-10))
                            if (resCheckNotRedued.IsGreater(limit, 1e-10))
                            {
                                INonConformity nonConformity = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearVrdcExceedsVrdmaxECEN).GUID).GetNonConformity();
                                data.res.NonConformityInSection.AddNonConformity(nonConformity);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Returns chi capped at 0.85 and records a chi non-conformity when the section is treated
        /// as a tank-type section. Otherwise it returns NaN. chi comes from bw divided by a height
        /// checkhw, which is taken from side Z stirrups.
        /// </summary>
        internal static double GetStrengthReductionFactor(IReinforcedSectModel reinforcedSection, ICalculationInputParam inputParam, IResULSShearOneCombiEC2 shearResult, IConcSetupECEN setup)
        {
            bool tankSection = false;
            double checkhw = double.NaN;
            var sideZStirrups = reinforcedSection.Items.OfType<IStirrupCompModel>().Where(st => st.StirrupType == StirrupType.ZStirrupSide);
            // p tracks each segment's start point, because arc radius and length are measured from
            // it. It is moved to the segment's end after every segment.
            foreach (var stirrup in sideZStirrups)
            {
                Point p = (Point)stirrup.Geometry.StartPoint;
                foreach (var segment in stirrup.Geometry.Segments)
                {
                    var arc1 = segment as CircularArcSegment2D;
                    if (arc1 != null)
                    {
                        double r = arc1.GetRadius(ref p);
                        // Arc length = r·angle, so this test picks arcs longer than 3π/4 (135°).
                        // checkhw keeps the largest diameter of such arcs across all stirrups.
                        if (arc1.GetLength(ref p).IsGreater(Math.PI * r * 3.0 / 4.0, 1e-10))
                        {
                            tankSection = true;
                            double checkh = r * 2;
                            checkhw = double.IsNaN(checkhw) ? checkh : Math.Max(checkhw, checkh);
                        }
                    }
                    p = (Point)segment.EndPoint;
                }
                // These stirrups raise checkhw to their larger bounding dimension but do not set
                // tankSection by themselves.
                if (stirrup.Geometry.Segments.Count >= 6) //U stirrup - some z stirrups looks similar
                {
                    double checkh = Math.Max(stirrup.Geometry.Bounds.Width, stirrup.Geometry.Bounds.Height);
                    checkhw = double.IsNaN(checkhw) ? checkh : Math.Max(checkhw, checkh);
                }
            }
            // chi
            double chi = 1;
            // A later matching shape block overwrites chi from an earlier one. Each block that
            // matches resets checkhw to NaN, so the later 0.85 fallback only applies when no block
            // matched. Example: bw = 0.4 and checkhw = 0.6 give chi = 0.667.
            if (inputParam.ReinfSection.ShapeType == ShapeType.PoligonEven ||
                inputParam.ReinfSection.ShapeType == ShapeType.CircleHollow ||
                inputParam.ReinfSection.ShapeType == ShapeType.TankSection)
            {
                if (inputParam.ReinfSection.CrossSection.Components.Items[0].Geometry is ShapeO)
                {
                    chi = shearResult.bw / checkhw;
                    tankSection = true;
                    checkhw = double.NaN;
                }
            }
            if (inputParam.ReinfSection.ShapeType == ShapeType.OCircularHollow || inputParam.ReinfSection.ShapeType == ShapeType.TankSection)
            {
                var geomData = inputParam.ReinfSection.CrossSection.Components.Items[0].Geometry as ShapeOHollow;
                if (geomData != null)
                {
                    // Example: thickness 0.2 and diameter 0.6 give 0.667 > 0.5, so chi is taken
                    // from bw/checkhw. A thinner wall clears tankSection and makes the result NaN,
                    // unless a later block sets it again.
                    if (2 * geomData.Thickness / geomData.Diameter > 0.5)
                    {
                        chi = shearResult.bw / checkhw;
                        tankSection = true;
                    }
                    else //may cause problem with check next condition
                        tankSection = false;

                    checkhw = double.NaN;
                }
            }
            if (inputParam.ReinfSection.ShapeType == ShapeType.Oval || inputParam.ReinfSection.ShapeType == ShapeType.TankSection)
            {
                if (inputParam.ReinfSection.CrossSection.Components.Items[0].Geometry is ShapeOval)
                {
                    chi = shearResult.bw / checkhw;
                    tankSection = true;
                    checkhw = double.NaN;
                }
            }
            // tankSection came only from stirrup arcs and no shape block applied, so no width
            // ratio exists and the limit value is used directly.
            if (!double.IsNaN(checkhw) && tankSection)
                chi = 0.85;

            // Example: bw = 0.6 and checkhw = 0.6 give chi = 1, which is capped to 0.85.
            if (tankSection)
            {
                // 0.85 is limit stated in NDP
                chi = Math.Min(0.85, chi);
                INonConformity nonConformity = setup.NonConformity.GetNonConformityIssue(typeof(UlsShearChiFactorECEN).GUID).GetNonConformity();
                shearResult.NonConformityInSection.AddNonConformity(nonConformity);
            }
            else
                chi = double.NaN;

            // NaN tells the caller that no chi reduction applies to this section.
            return chi;
        }
    }
}
