/*
 * Evaluates parts of the EC2 shear check for one combination: the shear-reinforcement resistance
 * from stirrups and bent-up bars, the inclinations of the upper and lower force resultants along
 * the member, the mean axial stress in the section, and the size-effect factor. Each method reads
 * inputs from ShearCheckContext and writes into the shared ShearResult, which is also cast to
 * ResOneCombiBase to reach the design forces, the check value and the section non-conformities.
 * CalcShearResistance adds or removes non-conformities from that result and ends by checking the
 * maximum shear-reinforcement percentage.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;
using System.Linq;
using System.Windows;
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2 {
public partial class CheckShearBaseEC2 : CalculatorULSBaseEC2 {
private void CalcShearResistance(ShearCheckContext context, bool checkdShear3dFormula)
{
var RS = context.ShearResult;
ResOneCombiBase combiResult = (ResOneCombiBase)RS;
// A zero strut angle would make the cotangent infinite, so the method returns before any
// resistance field is written.
if (RS.theta.IsZero(1e-9))
return;
// A NaN factor is treated as 1.0 in the resistance below, but RS.chi later stores the raw value,
// NaN included.
double reductionFactor = GetStrengthReductionFactor(context.SectModel, context.InputParam, RS, MySetup);
double itemIn1 = Math.Tan(RS.theta);
// For the 3D formula tan θ is replaced by its square root: at θ = 45° it stays 1, at θ = 30° it
// goes from 0.577 to 0.760, which lowers the cotangent term.
if (checkdShear3dFormula)
itemIn1 = Math.Sqrt(itemIn1);
// With stirrups at α = 90°, cot α is practically zero and sin α is 1, so this reduces to factor ·
// asw_s · fywd · z · cot θ.
double vrds_s = (double.IsNaN(reductionFactor) ? 1.0 : reductionFactor) * RS.asw_s * RS.fywd * RS.z * (1/itemIn1 + 1/Math.Tan(RS.alpha)) * Math.Sin(RS.alpha);
double vrds_b = 0;
double nb = 0;
foreach (var t in context.SectModel.Items.OfType<IBentUpComponent>())
{
// AngleBetween returns degrees, so the angle is converted to radians before the bar's InclYZ is
// subtracted; the sine of the absolute difference scales the bar area.
double teta = Math.Abs(Mathematics.Conversions.DegreesToRadians(Vector.AngleBetween(new Vector(1.0, 0.0), (Vector)combiResult.Fd.GetShearDirection())) - t.InclYZ);
double a_bwal = t.As * Math.Sin(teta);
var calccs = ((ISectCompModel)t).StressStrainDiagram.Material as IMatReinforcementECEN;
var fyd_b =calccs.CalcFyd(MySetup.NA_2_4_2_4_1_gammaS(context.DesignSituation));
// When reductionFyd is set, the bar strength is capped at 0.8 fyk.
if (RS.reductionFyd)
{
fyd_b = Math.Min(0.8 * calccs.Fyk, fyd_b);
}
// The bar area divided by Distance plays the role of asw_s, and InclXZ plays the role of α in the
// same formula as the stirrups.
var Vrds_s = a_bwal/t.Distance * fyd_b * RS.z * (1 / itemIn1 + 1 / Math.Tan(t.InclXZ)) * Math.Sin(t.InclXZ);
vrds_b += Vrds_s * MySetup.BentUpBarsReduction;
// RS.c is overwritten on every bar, so after the loop it holds the last bar's value, while nb sums
// c/Distance over all bars: with z = 0.9, θ = 45° and InclXZ = 45°, c = 1.8, and Distance 0.6 adds
// 3.
RS.c= RS.z * (1 / itemIn1 + 1 / Math.Tan(t.InclXZ));
nb += RS.c/t.Distance;
}
RS.nb = nb;
RS.vrds_s = vrds_s;
RS.vrds_b = vrds_b;
RS.vrds = vrds_s + vrds_b;
RS.chi = reductionFactor;
// The longitudinal spacing check runs only when the combination result is already HighUnity or
// VeryHighUnity.
if((combiResult.Result == CheckResult.VeryHighUnity) || (combiResult.Result == CheckResult.HighUnity))
{
if (!CheckMaximumLongitudinalBarSpacing(context.ReductionRatioVRdMax))
{
var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(
typeof(UlsShearRequiredStirrupsECEN).GUID).GetNonConformity();
combiResult.NonConformityInSection.AddNonConformity(nonConformity);
}
}
// Once the reinforcement resistance reaches the current vrd, it replaces vrd, the method switches
// and CheckValue is reset to 0.
if (RS.vrds.IsGreaterOrEqual(RS.vrd, 1e-10))
{
RS.method = ShearMethod.VRdsVormaxVEdUlt;
combiResult.CheckValue = 0;
RS.vrd = RS.vrds;
if (!RS.CheckVrdsCheckValue())
{
INonConformity NCC = ((IConcSetup)this.MySetup).NonConformity.GetNonConformityIssue(typeof(UlsShearStirrupsFailureECEN).GUID).GetNonConformity();
combiResult.NonConformityInSection.AddNonConformity(NCC);
}
else
{
INonConformity NCC = ((IConcSetup)this.MySetup).NonConformity.GetNonConformityIssue(typeof(UlsShearConcreteFailureECEN).GUID).GetNonConformity();
combiResult.NonConformityInSection.RemoveNonConformity(NCC);
}
}
// Runs on every path past the zero-angle return, whether or not the resistance replaced vrd.
CheckMaxShearReinforcementPercentage(context, checkdShear3dFormula);
}
/// <summary>
/// Determination of the strut inclinations alpha_cw or alpha_nc according 6.2.3.5 and 5.3.2.2 and 6.2.3.4
/// </summary>
/// <param name="context"></param>
private void CalcStrutAngles(ShearCheckContext context)
{
var RS = context.ShearResult;
// Without the section, the position of the maximum, its sign and Cmax, the angles and forces keep
// their previous values.
if ((context.ConcSect == null) || !context.PosXmax.HasValue || !context.IsXmaxPos.HasValue
|| !context.Cmax.HasValue)
return;
// delta is a step in relative position; clamping to [0, 1] makes the step one-sided at the ends,
// e.g. PosXmax = 0 gives xLeft = 0, xRight = 0.01 and a divisor of 0.01 instead of 0.02.
double delta = 0.01;
double xLeft = Math.Max(context.PosXmax.Value - delta, 0);
double xRight = Math.Min(context.PosXmax.Value + delta, 1);
IReinforcedSection rsLeft = context.ConcSect.GetReinfSectionAtPos(xLeft, false, MySetup as ICalculationSetup, null, false);
IReinforcedSection rsRight = context.ConcSect.GetReinfSectionAtPos(xRight, false, MySetup as ICalculationSetup, null, false);
IReinforcedSectModel modelLeft = ModelFactory.GetModel(context.AddedTensComps, rsLeft, context.NormalForce, false);
IReinforcedSectModel modelRight = ModelFactory.GetModel(context.AddedTensComps, rsRight, context.NormalForce, false);
// The eccentricities of the upper- and lower-zone resultants, relative to RS.Plane, give their
// positions in the sections just left and right of PosXmax.
var modelAirShearLeft = CssModelCalculations.IntegrateForcesOnComponents(modelLeft.Items, RS.Plane, IntegrationZone.UpperPart);
var modelAirTensionLeft = CssModelCalculations.IntegrateForcesOnComponents(modelLeft.Items, RS.Plane, IntegrationZone.LowerPart);
var modelAirShearRight = CssModelCalculations.IntegrateForcesOnComponents(modelRight.Items, RS.Plane, IntegrationZone.UpperPart);
var modelAirTensionRight = CssModelCalculations.IntegrateForcesOnComponents(modelRight.Items, RS.Plane, IntegrationZone.LowerPart);
IdaComPoint2D posffMShearLeft = new IdaComPoint2D(modelAirShearLeft.EccY, modelAirShearLeft.EccZ);
IdaComPoint2D posffMTensionLeft = new IdaComPoint2D(modelAirTensionLeft.EccY, modelAirTensionLeft.EccZ);
IdaComPoint2D posffMShearRight = new IdaComPoint2D(modelAirShearRight.EccY, modelAirShearRight.EccZ);
IdaComPoint2D posffMTensionRight = new IdaComPoint2D(modelAirTensionRight.EccY, modelAirTensionRight.EccZ);
// (1, 0) remains the projection axis when the shear direction has zero length.
IdaComPoint2D OneZ = new IdaComPoint2D(1, 0);
IdaComVector2D vgs = ((ResOneCombiBase)RS).Fd.GetShearDirection();
if (!vgs.Length.IsZero(1e-9))
{
double vgsAngle = Vector.AngleBetween(new Vector(1, 0), (Vector)vgs);
// The shear direction is kept when its angle lies in [0, 180) and reversed otherwise, and the
// result is passed through the type's ! operator to give the axis.
double sign = (!vgsAngle.IsGreaterOrEqual(180, 1e-10) && !vgsAngle.IsLesser(0, 1e-10)) ? 1.0 : -1.0;
OneZ = !new IdaComPoint2D(0, 1) { X = vgs.X * sign, Y = vgs.Y * sign };
}
double mShearLeft = posffMShearLeft.Projection(OneZ);
double mTensLeft = posffMTensionLeft.Projection(OneZ);
double mShearRight = posffMShearRight.Projection(OneZ);
double mTensRight = posffMTensionRight.Projection(OneZ);
double cmaxAngle = Math.Atan(new IdaComPoint2D(context.Cmax.Value.X, context.Cmax.Value.Y).Projection(OneZ));
// The slope of the projected position over the step, signed by IsXmaxPos, gives the inclination,
// and the angle from Cmax is added.
RS.alphaFc = Math.Atan((mShearRight - mShearLeft) / (xRight - xLeft) * context.IsXmaxPos.Value) + cmaxAngle;
RS.alphaFt = Math.Atan((mTensRight - mTensLeft) / (xRight - xLeft) * context.IsXmaxPos.Value) + cmaxAngle;
// The forces come from the current section model, not from the two sampled sections.
RS.fc = CssModelCalculations.IntegrateForcesOnComponents(context.SectModel.Items, RS.Plane, IntegrationZone.UpperPart).N;
RS.ft = CssModelCalculations.IntegrateForcesOnComponents(context.SectModel.Items, RS.Plane, IntegrationZone.LowerPart).N;
RS.vcd = RS.fc * Math.Tan(RS.alphaFc);
RS.vtd = RS.ft * Math.Tan(RS.alphaFt);
}
/// <summary>
/// (6.11 EC2)
/// </summary>
/// <param name="context"></param>
/// <param name="bypassAbsoluteDominance"></param>
/// <param name="useUncrackedConcreteStrength"></param>
/// <param name="eModularRatioOverride"></param>
/// <returns></returns>
private double CalcConcreteAxialStress(ShearCheckContext context, bool bypassAbsoluteDominance, bool useUncrackedConcreteStrength, double eModularRatioOverride = double.NaN)
{
var calcSetup = new CSSCharsSettings();
if (useUncrackedConcreteStrength)
{
calcSetup.CharsType = TypeOfCharacteristics.UncrackedComposite;
calcSetup.ComponentMask = 2567;
calcSetup.SubtractMask = 16;
}
ISectModelCalcChar charComPos = CssCharsCalculator.GetCssModelCharact(context.SectModel, calcSetup, false);
if (!double.IsNaN(eModularRatioOverride))
{
charComPos.MultiplyEmodulusRatio(eModularRatioOverride);
}
var a_sig = charComPos.A;
var fck_t = (context.ConcreteComponent.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(context.ConcreteComponent.Time, context.FckTimeParameter, MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
var fcd = GetConcreteDesignStrength(context, MySetup.NA_Alphacc(MyProjectDataConcrete.CodeEN1992_2, fck_t));
double sigma_cp = 0;
// sigma_cp = -N / A, so a compressive (negative) N gives a positive stress; a near-zero area
// leaves it 0.
if (!a_sig.IsZero(1e-6))
{
sigma_cp = -((ResOneCombiBase)context.ShearResult).Fd.N / a_sig;
}
// The cap at 0.2 fcd applies only with bypassAbsoluteDominance, although fcd is computed on every
// call.
if (bypassAbsoluteDominance)
sigma_cp = Math.Min(sigma_cp, 0.2 * fcd);
return sigma_cp;
}
private double CalcTransformedAxialStress(ShearCheckContext context)
{
var calcSetup = new CSSCharsSettings();
calcSetup.CharsType = TypeOfCharacteristics.UncrackedComposite;
calcSetup.ComponentMask = 2563;
calcSetup.SubtractMask = 16;
bool isFirst = true;
double E = 1;
ISectModelCalcChar charComPos = new SectModelCalcChar();
foreach (var comp in context.SectModel.Items)
{
if (comp.IsAttributedBy(calcSetup.ComponentMask))
{
double epsilon = 0;
// Concrete is taken at its strain limit, -Epsc3 for parabolic and -Epsc2 for smooth bilinear
// diagrams, and any other diagram type throws; other materials use strain 0.
if (comp.StressStrainDiagram.Material is IMatConcreteECEN matConc)
{
switch (matConc.DiagramType)
{
case ConcDiagramType.Parabolic:
epsilon = -matConc.Epsc3;
break;
case ConcDiagramType.SmoothBilinear:
epsilon = -matConc.Epsc2;
break;
default:
throw new NotImplementedException();
}
}
// the reference modulus is taken from the first contributing component
if (isFirst)
{
E = comp.GetModulus(EModulusType.CharY, epsilon);
isFirst = false;
}
// Each matching component's characteristics are scaled by its modulus over the reference modulus
// before they are summed.
charComPos.Plus(SectModelCalcChar.Multiply(comp.Chars as SectModelCalcChar, comp.GetModulus(EModulusType.CharY, epsilon) / E));
}
if (comp.IsAttributedBy(calcSetup.SubtractMask))
{
// Components matching the subtract mask are removed unscaled.
charComPos.Minus(comp.Chars);
}
}
charComPos.E = E;
var a_sig = charComPos.A;
double sigma_cp = 0;
if (!a_sig.IsZero(1e-6))
{
sigma_cp = -((ResOneCombiBase)context.ShearResult).Fd.N / a_sig;
}
return sigma_cp;
}
/// <summary>
/// size effect factor k = 1 + sqrt(200 / d), limited to 2.0
/// </summary>
/// <param name="context"></param>
/// <returns></returns>
private double CalcSizeEffectFactor(ShearCheckContext context)
{
double resultModifer = 0;
double d = context.ShearResult.d;
// Zero depth returns 0, not 1, so callers receive no factor in that case.
if (d.IsZero(1e-6))
return resultModifer;
// d is in metres: d = 0.4 gives 1 + √0.5 ≈ 1.707, while d = 0.1 gives 2.414 and is then capped at
// 2.0.
resultModifer = Math.Sqrt(200.0 / (d * 1000.0)) + 1; // d [in mm]
resultModifer = Math.Min(resultModifer, 2.0);
return resultModifer;
}
}
}
