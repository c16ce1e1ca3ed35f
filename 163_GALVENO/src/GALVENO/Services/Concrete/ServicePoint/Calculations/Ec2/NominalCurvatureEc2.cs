/*
 * Computes the second-order eccentricity Ecc2 of a concrete column by the nominal curvature
 * method, one bending direction at a time. The SetCalcData overrides store the areas, design
 * strengths, steel modulus, the reinforcement's second moment about the concrete centroid and the
 * coefficient CoeffC on a ResNominalCurvatureEc2, for the Y, Z or two rotated axes.
 * CalculateOneDirection then reads those fields, so they must be filled before it runs. It decides
 * whether second-order effects can be neglected and otherwise derives the curvature and Ecc2.
 * Every early exit sets Ecc2 to zero, and three of them also record a non-conformity on the
 * result.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  using System;
  using System.Collections.Generic;

  using GALVENO.Analysis;
  using GALVENO.Common;
  using GALVENO.Geometry2D;
  using GALVENO.Mathematics;
  using GALVENO.ProjectData;
  using GALVENO.Results.Checks;
  using GALVENO.Services.Concrete;
  using GALVENO.Services.Concrete.Ec2;
  using GALVENO.Services.Concrete.SectionModel;
  using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
  using GALVENO.Services.NonConformity;
  using GALVENO.Services.NonConformity.Concrete.Ec2;
  using GALVENO.Services.Setup;
  using GALVENO.Services.Setup.Concrete.Ec2;

  /// <summary>
  /// Nominal curvature calculator on Ec2.
  /// </summary>
  [System.Runtime.InteropServices.Guid("5d28d67d-2a47-3905-84d4-00e64a35afb9")]
  internal class NominalCurvatureEc2 : SecondOrderEffectBaseEc2
  {
    internal NominalCurvatureEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
      : base(setup, projectDataConcrete, projectData, modelFactory)
    {
    }

    #region ICheckCalculation Members

    public override IResultCheckBase Calculate(ICalculationInputParam calcInputParam, CombinationType combinationType)
    {
      // The generic argument fixes the result type for the base flow; every override below casts
      // its res to ResNominalCurvatureEc2 with as, so the two types must match.
      return CalculateInternal<ResNominalCurvatureEc2>(calcInputParam, combinationType);
    }

    protected internal override void CalculateOneDirection<T>(IColumnDataEc2 columnData, bool codeEc2_2, T res, double? ei)
    {
      var resNominalCurv = res as ResNominalCurvatureEc2;
      // Copies section and material values already stored on the result into the input object used
      // by the limit-slenderness and global second-order checks.
      var slendData = new SlendernessDataEc2()
      {
        PhiInf = resNominalCurv.PhiInf,
        Ac = resNominalCurv.Ac,
        As = resNominalCurv.As,
        Ic = resNominalCurv.Ic,
        Is = resNominalCurv.Is,
        Rg = resNominalCurv.Rg,
        Fcd = resNominalCurv.Fcd,
        Fyd = resNominalCurv.Fyd,
        CalculateGeomImperfections = columnData.GeometricImperfectionsULS,
        CodeEc2_2 = codeEc2_2
      };

      resNominalCurv.Clean();

      bool neglect2ndOrderEfect = true;
      // On bool, &= does not short-circuit, so both checks always run and store their values; the
      // flag stays true only when both return true.
      neglect2ndOrderEfect &= CalculateLimitSlenderness(columnData.Calculation2ndOrderEffect, slendData, resNominalCurv);
      neglect2ndOrderEfect &= Global2ndOrderEffect(slendData, resNominalCurv);

      if (!columnData.Calculation2ndOrderEffect || neglect2ndOrderEfect)
      {
        // calculation with second order efect is not needed or
        // in one direction second order effect can be nelected
        resNominalCurv.Ecc2 = 0;
        return;
      }

      // Normal force is tensioned
      if (resNominalCurv.Ned > 0)
      {
        // Ned above zero is tension here; the curvature formulas are not applied to a tensioned
        // member, so the case is reported and no eccentricity is added.
        INonConformity ncNormalForceIsTensioned = MySetup.NonConformity.GetNonConformityIssue(typeof(NormalForceIsTensioned).GUID).GetNonConformity();
        resNominalCurv.NonConformityInSection.AddNonConformity(ncNormalForceIsTensioned);

        resNominalCurv.Ecc2 = 0;
        return;
      }

      // No Reinforcement
      if (Extension.IsZero(resNominalCurv.As))
      {
        // Is/As under the square root below would divide by zero without this guard.
        INonConformity ncReinforcementIsZero = MySetup.NonConformity.GetNonConformityIssue(typeof(ReinforcementAreaIsZero).GUID).GetNonConformity();
        resNominalCurv.NonConformityInSection.AddNonConformity(ncReinforcementIsZero);

        resNominalCurv.Ecc2 = 0;
        return;
      }

      // Relative axial force: Ned = -2000 kN on Ac·Fcd = 2500 kN gives N = 0.8. Nu adds the
      // mechanical reinforcement ratio Omega to 1.
      resNominalCurv.N = Math.Abs(resNominalCurv.Ned / (resNominalCurv.Ac * resNominalCurv.Fcd));
      resNominalCurv.Nu = 1.0 + resNominalCurv.Omega;

      // For N above Nu, Kr below would turn negative.
      if (resNominalCurv.N > resNominalCurv.Nu)
      {
        INonConformity ncCurvatureNIsBiggerThanNu = MySetup.NonConformity.GetNonConformityIssue(typeof(CurvatureNIsBiggerThanNu).GUID).GetNonConformity();
        resNominalCurv.NonConformityInSection.AddNonConformity(ncCurvatureNIsBiggerThanNu);

        resNominalCurv.Ecc2 = 0;
        return;
      }

      resNominalCurv.Nbal = 0.4;
      // Kr falls linearly from 1 at N = Nbal to 0 at N = Nu. With Nu = 1.5 and N = 0.8, Kr = 0.7 /
      // 1.1 ≈ 0.64; N = 0.3 would give about 1.09, which is capped at 1.
      resNominalCurv.Kr = (resNominalCurv.Nu - resNominalCurv.N) / (resNominalCurv.Nu - resNominalCurv.Nbal);

      if (Extension.IsGreater(resNominalCurv.Kr, 1.0))
      {
        resNominalCurv.Kr = 1.0;
      }

      // Fck is converted to MPa for this formula only. Fck = 30 and Lambda = 60 give Beta = 0.35 +
      // 0.15 − 0.4 = 0.1, so PhiEf = 2 gives Kfi = 1.2. A high Lambda makes Beta negative and Kfi
      // is then raised back to 1.
      resNominalCurv.Beta = 0.35 + Conversions.SystemToMPa(resNominalCurv.Fck) / 200.0 - resNominalCurv.Lambda / 150.0;
      resNominalCurv.Kfi = 1.0 + resNominalCurv.Beta * resNominalCurv.PhiEf;

      if (Extension.IsLesser(resNominalCurv.Kfi, 1.0))
      {
        resNominalCurv.Kfi = 1.0;
      }

      // Yield strain, e.g. 435 / 200000 = 0.002175. CoeffD adds half the section height to the
      // reinforcement's radius of gyration, sqrt(Is/As).
      resNominalCurv.Epsyd = resNominalCurv.Fyd / resNominalCurv.Es;
      resNominalCurv.CoeffD = resNominalCurv.CssHeigth / 2.0 + Math.Sqrt(resNominalCurv.Is / resNominalCurv.As);
      // Base curvature eps/(0.45·d), reduced by Kr and increased by Kfi.
      resNominalCurv.Curvature0 = resNominalCurv.Epsyd / (0.45 * resNominalCurv.CoeffD);
      resNominalCurv.Curvature = resNominalCurv.Kr * resNominalCurv.Kfi * resNominalCurv.Curvature0;

      // Ecc2 = curvature · L0² / c. Its sign follows the first-order eccentricity Ecc11.
      resNominalCurv.Ecc2 = resNominalCurv.Curvature * Math.Pow(resNominalCurv.L0, 2.0) /
              resNominalCurv.CoeffC * Tools.Sign(resNominalCurv.Ecc11);

      // Under the TestEC annex, for Lambda from 25 to 35 Ecc2 is scaled by Lambda/10 − 2.5: a
      // factor of 0 at 25, 0.5 at 30 and 1 at 35. Above 35 it is left unscaled.
      if (MySetup.AnnexCode == NationalAnnexCode.TestEC && Extension.IsGreaterOrEqual(resNominalCurv.Lambda, 25))
      {
        if (Extension.IsLesserOrEqual(resNominalCurv.Lambda, 35))
        {
          double ecn = resNominalCurv.Lambda / 10.0;
          ecn -= 2.5;

          resNominalCurv.Ecc2 *= ecn;
        }
      }

      // A computed Ecc2 is still dropped when the base test CanNeglect10PercentOfFirstOrderEffect
      // holds for the filled result.
      if (CanNeglect10PercentOfFirstOrderEffect(resNominalCurv))
      {
        resNominalCurv.Ecc2 = 0;
      }
    }

    protected internal override void SetCalcData<T>(IColumnDataEc2 columnData,
                                                    InternalForce design, InternalForce qp,
                                                    double concreteArea,
                                                    double reinfArea,
                                                    IEnumerable<ICssPolygonCompModel> concrete,
                                                    IEnumerable<IReinforcementComponent> reinforcement,
                                                    double checkTime,
                                                    T res,
                                                    bool codeEN1992_2,
                                                    CombinationType combiType)
    {
      // The base fills its shared fields first. Then the areas, the design strengths (which depend
      // on the combination, and for concrete also on checkTime) and the steel modulus are stored.
      base.SetCalcData(columnData, design, qp, concreteArea, reinfArea, concrete, reinforcement, checkTime, res, codeEN1992_2, combiType);
      var src = res as ResNominalCurvatureEc2;
      src.Ac = concreteArea;
      src.As = reinfArea;
      src.Fyd = GetReinforcementStrength(reinforcement, combiType);
      GetConcreteStrength(concrete, checkTime, codeEN1992_2, combiType, out double fck, out double fcd);
      src.Fck = fck;
      src.Fcd = fcd;
      src.Es = GetReinforcementModulus(reinforcement);
    }

    protected internal override void SetCalcDataY<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     T res)
    {
      base.SetCalcDataY(columnData, loads, combiType, concrete, reinforcement, res);
      var src = res as ResNominalCurvatureEc2;
      src.Ic = GetConcreteSecondMomentOfAreaY(concrete);

      // Divides by src.Ac, so the concrete area must already be stored. Is is the sum of each
      // bar's As times its squared distance from the concrete centroid, e.g. two bars of 500 mm²
      // at ±200 mm give 4.0e7 mm⁴.
      double yGravityConcrete = GetConcreteFirstMomentOfAreaY(concrete) / src.Ac;
      double sumReinf = 0.0;
      foreach (var comp in reinforcement)
      {
        ModelBarComponent reinfComp = (ModelBarComponent)comp;
        double yDist = yGravityConcrete - reinfComp.CenterPoint.Y;
        sumReinf += Math.Pow(yDist, 2.0) * reinfComp.As;
      }

      src.Is = sumReinf;
      // CoeffC is the curvature divisor c used for Ecc2 in this direction.
      src.CoeffC = columnData.ValuecY;
    }

    protected internal override void SetCalcDataZ<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     T res)
    {
      base.SetCalcDataZ(columnData, loads, combiType, concrete, reinforcement, res);
      var src = res as ResNominalCurvatureEc2;
      src.Ic = GetConcreteSecondMomentOfAreaZ(concrete);

      // Same sum as for Y, taken about the concrete centroid along the other axis.
      double zGravityConcrete = GetConcreteFirstMomentOfAreaZ(concrete) / src.Ac;
      double sumReinf = 0.0;
      foreach (var comp in reinforcement)
      {
        ModelBarComponent reinfComp = (ModelBarComponent)comp;
        double zDist = zGravityConcrete - reinfComp.CenterPoint.X;
        sumReinf += Math.Pow(zDist, 2.0) * reinfComp.As;
      }

      src.Is = sumReinf;
      src.CoeffC = columnData.ValuecZ;
    }

    protected internal override void SetCalcData1<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     SectModelCalcChar chars,
                                                     double angle, T res)
    {
      base.SetCalcData1(columnData, loads, combiType, concrete, reinforcement, chars, angle, res);
      var src = res as ResNominalCurvatureEc2;

      // Concrete characteristics are rotated by angle, so Iy and Sy refer to the rotated axis used
      // for this direction.
      ISectModelCalcChar chars_concrete = CssCharsCalculator.GetIdealCharacteristics(concrete, MySetup.ModulusType, null);
      ISectModelCalcChar charsRotated = chars_concrete.GetRotated(angle);

      src.Ic = charsRotated.Iy;

      double yGravityConcrete = charsRotated.Sy / src.Ac;
      double sumReinf = 0.0;
      foreach (var comp in reinforcement)
      {
        ModelBarComponent reinfComp = (ModelBarComponent)comp;
        // Bar coordinate on the rotated axis, x·sin + y·cos. At angle 0 this is just Y; at π/2 it
        // is X.
        double yDist = yGravityConcrete - (reinfComp.CenterPoint.X * Math.Sin(angle) + reinfComp.CenterPoint.Y * Math.Cos(angle));
        sumReinf += Math.Pow(yDist, 2.0) * reinfComp.As;
      }

      src.Is = sumReinf;
      src.CoeffC = ColumnForcesHelper.GetCoeffC(columnData);
    }

    protected internal override void SetCalcData2<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     SectModelCalcChar chars,
                                                     double angle, T res)
    {
      base.SetCalcData2(columnData, loads, combiType, concrete, reinforcement, chars, angle, res);
      var src = res as ResNominalCurvatureEc2;

      ISectModelCalcChar chars_concrete = CssCharsCalculator.GetIdealCharacteristics(concrete, MySetup.ModulusType, null);
      ISectModelCalcChar charsRotated = chars_concrete.GetRotated(angle);

      src.Ic = charsRotated.Iz;

      // The second rotated direction uses Iz, Sz and the perpendicular coordinate x·cos − y·sin,
      // which equals X at angle 0.
      double yGravityConcrete = charsRotated.Sz / src.Ac;
      double sumReinf = 0.0;
      foreach (var comp in reinforcement)
      {
        ModelBarComponent reinfComp = (ModelBarComponent)comp;
        double yDist = yGravityConcrete - (reinfComp.CenterPoint.X * Math.Cos(angle) - reinfComp.CenterPoint.Y * Math.Sin(angle));
        sumReinf += Math.Pow(yDist, 2.0) * reinfComp.As;
      }

      src.Is = sumReinf;
      src.CoeffC = ColumnForcesHelper.GetCoeffC(columnData);
    }
    #endregion
  }
}
