/*
 * Computes and judges the shear resistance Vrdc of a concrete section for one Eurocode 2 check.
 * One method decides whether the section's response is acceptable by running a ULS response and
 * reading its extreme concrete tension strain. Two other methods compute Vrdc by two formulas,
 * each using different inputs. All three work on a shared ShearCheckContext. They write
 * intermediate values, the resistance and any non-conformity into its ResULSShearOneCombiEC2, and
 * the response method also writes CheckPlane. ApplyShearMethodOne reads d, asl and bw from that
 * result, so these must be set before it is called.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  using Analysis;
  using Common;
  using Geometry2D;
  using StructModel.Libraries.Material.ECEN;
  using Results;
  using Results.Ec2;
  using SectionModel;
  using Services.Concrete.ReinforcedSection;
  using Services.MemberData.Concrete.Ec2;
  using Services.NonConformity;
  using Services.NonConformity.Concrete.Ec2;
  using System;
  using System.Linq;
  using System.Windows;

  /// <summary>
  /// Calculation for shear check.
  /// </summary>
  public partial class CheckShearBaseEC2 : CalculatorULSBaseEC2
  {
    /// <summary>
    /// Evaluates the response used for the Vrdc check.
    /// </summary>
    /// <param name="calculatorDataVrdc">Calculator data for Vrdc.</param>
    /// <returns>True if the response is acceptable, false otherwise.</returns>
    private bool IsResponseAcceptable(ShearCheckContext calculatorDataVrdc)
    {
      // When cracked CSS checking is on, the response is never computed, so CheckPlane keeps
      // whatever it held before.
      if (MySetup.CheckCrackedCss)
      {
        // taken into account
        return true;
      }

      // The total model depends on the combination: STRx2 uses the ULS stress-strain model and
      // every other combination uses the shear-service stress-strain model.
      var resultVrdc = new ResULSResponseOneCombiEC2(
        calculatorDataVrdc.CombinationType,
        MyProjectDataConcrete.CodeType,
        calculatorDataVrdc.CheckData.CheckTime,
        calculatorDataVrdc.CheckData.CheckAngle)
      {
        ModelTypeIni = calculatorDataVrdc.ModelTypeIni,
        ModelTypeTot = calculatorDataVrdc.CombinationType == CombinationType.STRx2 ? ReinfSectModelType.ULS_STRESS_STRAIN : ReinfSectModelType.ULS_SHEAR_SERVICE_STRESS_STRAIN,
      };

      if (MyProjectDataConcrete.CodeEN1992_2)
      {
        // For EN 1992-2 projects the same choice is made between the EN19922 variants, overriding
        // the model type set just above.
        resultVrdc.ModelTypeTot = calculatorDataVrdc.CombinationType == CombinationType.STRx2 ? ReinfSectModelType.ULS_STRESS_STRAIN_EN19922 : ReinfSectModelType.ULS_SHEAR_SERVICE_STRESS_STRAIN_EN19922;
      }

      IMatDiagramConcreteParam matDiagramConcreteParam = new MatDiagramConcreteParam(calculatorDataVrdc.CheckData.MemberData as IConcreteMemberDataEc2, calculatorDataVrdc.CheckData.DesignMemberTimeAxisIndex, calculatorDataVrdc.CheckData.CheckTime, calculatorDataVrdc.CheckData.Section, calculatorDataVrdc.ResultProvider.Initials, calculatorDataVrdc.CheckData.InternalForces);
      var reinforcedSectData = ModelFactory.GetModel(resultVrdc.ModelTypeTot, calculatorDataVrdc.CheckData.ReinfSection, matDiagramConcreteParam, false);

      // Only the checked internal force from the second out parameter is used for the response.
      CalculationEC2.CheckedInternalForces(calculatorDataVrdc.CheckData.InternalForces, calculatorDataVrdc.CheckData.MemberData, calculatorDataVrdc.CombinationType, calculatorDataVrdc.CheckData.CheckTime, out _, out InternalForce checkedIF);

      Evaluations.CalculateAndEvaluateResponse(resultVrdc, reinforcedSectData, null, checkedIF, MySetup);

      // A response without extremes counts as acceptable and leaves CheckPlane unchanged.
      if (resultVrdc?.Extremes == null)
      {
        return true;
      }

      calculatorDataVrdc.CheckPlane = resultVrdc.Plane;

      // A missing tension extreme or a zero tension strain rejects the response.
      if (resultVrdc.Extremes.Epsct == null || resultVrdc.Extremes.Epsct.Strain.IsZero())
      {
        return false;
      }

      // With non-zero stress the response is accepted only when the strain is strictly greater
      // than LimStrain.
      if (!resultVrdc.Extremes.Epsct.Stress.IsZero())
      {
        // Anyway is not tension (should be evaluated as plasticity)
        return !resultVrdc.Extremes.Epsct.Strain.IsLesserOrEqual(resultVrdc.Extremes.Epsct.LimStrain);
      }

      // Reached when the stress is zero but the strain is not, which is accepted.
      return true;
    }

    /// <summary>
    /// Performs Vrdc calculation using CI model.
    /// </summary>
    /// <param name="calculatorDataVrdc">Calculator data for Vrdc.</param>
    private void ApplyShearMethodOne(ShearCheckContext calculatorDataVrdc)
    {
      calculatorDataVrdc.ResULSShearOneCombiEC2.method = ShearMethod.MethodCI;
      calculatorDataVrdc.ResULSShearOneCombiEC2.methodVrdc = ShearMethod.MethodCI;

      // Both crdc and vmin below are derived using the partial factor gammac for this combination.
      double crdc = MySetup.NA_6_2_2_1_CoeffCrdc(MySetup.NA_2_4_2_4_1_gammac(calculatorDataVrdc.CombinationType), calculatorDataVrdc.CombinationType);
      calculatorDataVrdc.ResULSShearOneCombiEC2.crdc = crdc;

      double k1 = MySetup.NA_6_2_2_1_CoeffK1();
      calculatorDataVrdc.ResULSShearOneCombiEC2.k1 = k1;

      double k = CalcSizeEffectFactor(calculatorDataVrdc);
      calculatorDataVrdc.ResULSShearOneCombiEC2.k = k;

      double ck = (calculatorDataVrdc.MemberDataAtTime.StressStrainDiagram.Material as IMatConcreteECEN).Fck_t(
        calculatorDataVrdc.MemberDataAtTime.Time,
        calculatorDataVrdc.CheckTimeIndex,
        MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());

      // The size factor is recomputed here rather than reusing k, and d is read from the result,
      // so it must already be filled in.
      double vmin = MySetup.NA_6_2_2_1_CoeffVmin(
        CalcSizeEffectFactor(calculatorDataVrdc),
        ck,
        MySetup.NA_2_4_2_4_1_gammac(calculatorDataVrdc.CombinationType),
        calculatorDataVrdc.ResULSShearOneCombiEC2.d);

      // The stored vmin is scaled by 1e6, while the floor applied to vrdc below uses the unscaled
      // value.
      calculatorDataVrdc.ResULSShearOneCombiEC2.vmin = vmin * 1e6;

      double sigmacp = CalcConcreteAxialStress(calculatorDataVrdc, true, false, double.NaN);
      calculatorDataVrdc.ResULSShearOneCombiEC2.sigmacp = sigmacp;

      // The reinforcement ratio is capped at 0.02. For example, asl 0.002, bw 0.3 and d 0.5 give
      // 0.002/0.15 = 0.0133, which stays under the cap.
      double rhol = Math.Min(calculatorDataVrdc.ResULSShearOneCombiEC2.asl / (calculatorDataVrdc.ResULSShearOneCombiEC2.bw * calculatorDataVrdc.ResULSShearOneCombiEC2.d), 0.02);
      calculatorDataVrdc.ResULSShearOneCombiEC2.rhol = rhol;

      // ck is scaled by 1e-6 before the cube root. With rhol 0.0133 and ck 30e6, the term is 39.9
      // and its cube root is about 3.42. With crdc 0.12 and k 1.63, that gives about 0.669.
      double vrdc = crdc * k * Math.Pow((100 * rhol * ck) * 1e-6, 1.0 / 3.0);
      vrdc = Math.Max(vrdc, vmin);
      // The axial term k1*sigmacp is added after the vmin floor, then the sum is multiplied by
      // bw*d*1e6. Continuing the example with sigmacp 0, the result is 0.669*0.3*0.5*1e6, about
      // 100350.
      vrdc = (vrdc + (k1 * sigmacp * 1e-6)) * calculatorDataVrdc.ResULSShearOneCombiEC2.bw * calculatorDataVrdc.ResULSShearOneCombiEC2.d * 1e6;
      // A large enough negative axial term would make the resistance negative, so it is clamped to
      // zero.
      vrdc = Math.Max(vrdc, 0);

      calculatorDataVrdc.ResULSShearOneCombiEC2.vrdc = vrdc;

      // CheckValue is reset and vrd is set to vrdc, so CheckVrdcCheckValue judges against this
      // method's resistance.
      calculatorDataVrdc.ResULSShearOneCombiEC2.CheckValue = 0;

      calculatorDataVrdc.ResULSShearOneCombiEC2.vrd = vrdc;

      // Do check
      if (!calculatorDataVrdc.ResULSShearOneCombiEC2.CheckVrdcCheckValue())
      {
        // A failed check adds the concrete shear failure non-conformity to the section result
        // instead of stopping the calculation.
        INonConformity nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearConcreteFailureECEN).GUID).GetNonConformity();
        calculatorDataVrdc.ResULSShearOneCombiEC2.NonConformityInSection.AddNonConformity(nc);
      }
    }

    /// <summary>
    /// Performs Vrdc calculation using CSS model.
    /// </summary>
    /// <param name="calculatorDataVrdc">Calculator data for Vrdc.</param>
    private void ApplyShearMethodTwo(ShearCheckContext calculatorDataVrdc)
    {
      calculatorDataVrdc.ResULSShearOneCombiEC2.method = ShearMethod.MethodCSSWithAlphal;
      calculatorDataVrdc.ResULSShearOneCombiEC2.methodVrdc = ShearMethod.MethodCSSWithAlphal;

      // This is the default force, the checked ULS force for the GSLS load type, used when the CSS
      // model is not selected.
      InternalForce internalForce = new InternalForce(CalculationEC2.CheckedInternalForcesULS(MySetup, MyProjectDataConcrete, this.MyProjectData, calculatorDataVrdc.CheckData, ModelFactory, calculatorDataVrdc.CombinationType, LoadType.GSLS, out _));

      IHistoryComponentInitial initial = null;
      // With the CSS model, the initial state at check time is loaded. The force is then rebuilt
      // as GSLS minus FLS at check time, with Qy, Qz and Mx taken from the design force Fd.
      if (CalculationMethod.MethodSelection(calculatorDataVrdc.CheckData) == ConcreteCalculationMethod.CSSModel)
      {
        initial = InitialCalculations.GetInitialStateCheckTime(
          calculatorDataVrdc.CheckData.ReinfSection,
          calculatorDataVrdc.CheckData.InternalForces,
          calculatorDataVrdc.CombinationType,
          calculatorDataVrdc.CheckData.CheckTime,
          calculatorDataVrdc.CheckData.ResultProvider,
          calculatorDataVrdc.CheckData.SectionExtreme);
        internalForce = new InternalForce(calculatorDataVrdc.CheckData.InternalForces.GetInternalForces(calculatorDataVrdc.CombinationType, LoadType.GSLS, calculatorDataVrdc.CheckData.CheckTime));
        internalForce.SubtractAssign(calculatorDataVrdc.CheckData.InternalForces.GetInternalForces(calculatorDataVrdc.CombinationType, LoadType.FLS, calculatorDataVrdc.CheckData.CheckTime));
        internalForce.Qy = calculatorDataVrdc.ResULSShearOneCombiEC2.Fd.Qy;
        internalForce.Qz = calculatorDataVrdc.ResULSShearOneCombiEC2.Fd.Qz;
        internalForce.Mx = calculatorDataVrdc.ResULSShearOneCombiEC2.Fd.Mx;
      }

      // When the CSS model is not selected, initial stays null for the material parameters.
      IMatDiagramConcreteParam matParam = new MatDiagramConcreteParam(
        calculatorDataVrdc.CheckData.MemberData,
        calculatorDataVrdc.CheckData.DesignMemberTimeAxisIndex,
        calculatorDataVrdc.CheckData.CheckTime,
        calculatorDataVrdc.CheckData.Section,
        initial,
        calculatorDataVrdc.CheckData.InternalForces);

      // The model is built on a clone instead of on CheckData.ReinfSection itself.
      IReinforcedSection reinforcedSection = calculatorDataVrdc.CheckData.ReinfSection.Clone() as IReinforcedSection;
      IReinforcedSectModel reinforcedSectModel = ModelFactory.GetModel(calculatorDataVrdc.ModelTypeIni, reinforcedSection, matParam, false);

      // calculation of the principal stress
      PrincipalStressEC2 principalStressCalc = new PrincipalStressEC2(
        MySetup,
        MyProjectDataConcrete,
        MyProjectData,
        ModelFactory);

      // Among stresses in regions accepted by MjrRegionCategory, the one with the largest Fctd is
      // taken. If there are none, the result is null.
      var searchedValues = (principalStressCalc.Calculate(
        calculatorDataVrdc.CheckData,
        reinforcedSectModel,
        internalForce,
        calculatorDataVrdc.CheckData.CheckTime) as IResSlsCheckPrincipalStressECEN).Stresses
        .Where(item => MjrRegionCategory(item.Category))
        .OrderByDescending(item => item.Fctd)
        .FirstOrDefault();

      // The principal-stress values are used only when a point was found with non-zero Fctd and S.
      // The sign of the axial stress is flipped to give sigmacp.
      if (searchedValues != null && !searchedValues.Fctd.IsZero() && !searchedValues.S.IsZero())
      {
        calculatorDataVrdc.ResULSShearOneCombiEC2.iy = searchedValues.I;
        calculatorDataVrdc.ResULSShearOneCombiEC2.sy = Math.Abs(searchedValues.S);
        calculatorDataVrdc.ResULSShearOneCombiEC2.bw = searchedValues.Bw;
        calculatorDataVrdc.ResULSShearOneCombiEC2.bw_type = DeterminationType.Calculated;
        calculatorDataVrdc.ResULSShearOneCombiEC2.bw_point = searchedValues.Point;
        calculatorDataVrdc.ResULSShearOneCombiEC2.sigmacp = -searchedValues.Stress.X;
        calculatorDataVrdc.ResULSShearOneCombiEC2.fctd = searchedValues.Fctd;
      }
      else
      {
        // The fallback takes the section characteristics from the CSS model: Iy of the whole
        // model, and Sy of the concrete zone cut at point (0, 1.0). Here bw is not overwritten, so
        // it keeps its earlier value.
        const double bZoneSearch = 1.0;

        IdaComPoint2D anPoint2D = new IdaComPoint2D(0, bZoneSearch);
        var cssZoneSettings = 
        new ZoneSettings(anPoint2D, ZoneType.Beton, 0, CssModelOperations.GetCssDepth(calculatorDataVrdc.CssModelShear, anPoint2D));
        calculatorDataVrdc.ResULSShearOneCombiEC2.iy =
          CssCharsCalculator.GetCssModelCharact(calculatorDataVrdc.CssModelShear, new CSSCharsSettings(), false).Iy;
        calculatorDataVrdc.ResULSShearOneCombiEC2.sy =
          CssCharsCalculator.GetCssModelCharactZone(calculatorDataVrdc.CssModelShear, 1, cssZoneSettings).Sy;

        calculatorDataVrdc.ResULSShearOneCombiEC2.sigmacp = CalcConcreteAxialStress(calculatorDataVrdc, false, false, double.NaN);
        // In the fallback, fctd comes from the material at the member time, using alphact and
        // gammac.
        calculatorDataVrdc.ResULSShearOneCombiEC2.fctd = (calculatorDataVrdc.MemberDataAtTime.StressStrainDiagram.Material as IMatConcreteECEN).Fctd_t(
          MySetup.NA_Alphact(MyProjectDataConcrete.CodeEN1992_2),
          MySetup.NA_2_4_2_4_1_gammac(calculatorDataVrdc.CombinationType),
          calculatorDataVrdc.MemberDataAtTime.Time,
          MySetup.NA_3_1_2_6_NCI_HighStrengthConcrete());
      }

      // alphal is fixed at 1, so sigmacp enters the formula unreduced.
      double alphal = 1;
      calculatorDataVrdc.ResULSShearOneCombiEC2.alphal = alphal;

      // Vrdc = (Iy*bw/Sy) sqrt(fctd (fctd+alphal*sigmacp))
      double vrdc = 0.0;

      // When sy is zero, the stored vrdc is left untouched, but vrd below is set to 0.
      if (!calculatorDataVrdc.ResULSShearOneCombiEC2.sy.IsZero())
      {
        double maxTension = calculatorDataVrdc.ResULSShearOneCombiEC2.fctd * calculatorDataVrdc.ResULSShearOneCombiEC2.fctd
            + (alphal * calculatorDataVrdc.ResULSShearOneCombiEC2.sigmacp * calculatorDataVrdc.ResULSShearOneCombiEC2.fctd);
        // A negative radicand, which happens when sigmacp is below -fctd, leaves vrdc at 0. For
        // example, fctd 1.2 and sigmacp 2 give 1.44 + 2.4 = 3.84, whose root is 1.96. With Iy
        // 0.01, bw 0.3 and Sy 0.02, vrdc is 0.15*1.96 = 0.294.
        if (maxTension.IsGreaterOrEqual(0, 1e-10))
        {
          vrdc = (calculatorDataVrdc.ResULSShearOneCombiEC2.iy * calculatorDataVrdc.ResULSShearOneCombiEC2.bw) / calculatorDataVrdc.ResULSShearOneCombiEC2.sy * Math.Pow(maxTension, 0.5);
        }

        vrdc = Math.Max(vrdc, 0);
        calculatorDataVrdc.ResULSShearOneCombiEC2.vrdc = vrdc;
      }

      // As in the first method, CheckValue is reset and vrd takes this method's vrdc before the
      // check is evaluated.
      calculatorDataVrdc.ResULSShearOneCombiEC2.CheckValue = 0;

      calculatorDataVrdc.ResULSShearOneCombiEC2.vrd = vrdc;

      // Do check
      if (!calculatorDataVrdc.ResULSShearOneCombiEC2.CheckVrdcCheckValue())
      {
        // A failed check adds the same concrete shear failure non-conformity that the first method
        // adds.
        var nc = MySetup.NonConformity.GetNonConformityIssue(typeof(UlsShearConcreteFailureECEN).GUID).GetNonConformity();
        calculatorDataVrdc.ResULSShearOneCombiEC2.NonConformityInSection.AddNonConformity(nc);
      }
    }
  }
}
