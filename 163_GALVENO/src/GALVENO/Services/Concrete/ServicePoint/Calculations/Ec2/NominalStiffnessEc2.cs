/*
 * Computes the second-order eccentricity Ecc2 of a concrete column by the nominal stiffness
 * method, one bending direction at a time. The SetCalcData overrides store areas, strengths, the
 * moduli, the concrete and reinforcement second moments and C0 on a ResNominalStiffnessEc2.
 * CalculateOneDirection turns these into the stiffness EI, the buckling force Nb and a
 * magnification applied to the first-order eccentricity. EI, Nb and Beta are computed before the
 * neglect check, so they stay on the result even when Ecc2 ends up zero. ValidateMinGeomReinfRatio
 * adds a minimum reinforcement-ratio check that fails only when its non-conformity is an error.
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
  /// Nominal stiffness calculator on Ec2.
  /// </summary>
  [System.Runtime.InteropServices.Guid("6008bad5-dee8-3da9-b167-042cd7a352e4")]
  internal class NominalStiffnessEc2 : SecondOrderEffectBaseEc2
  {
    internal NominalStiffnessEc2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
      : base(setup, projectDataConcrete, projectData, modelFactory)
    {
    }

    #region ICheckCalculation Members

    public override IResultCheckBase Calculate(ICalculationInputParam calcInputParam, CombinationType combinationType)
    {
      // The overrides below cast res to ResNominalStiffnessEc2, so this type argument must match
      // it.
      return CalculateInternal<ResNominalStiffnessEc2>(calcInputParam, combinationType);
    }

    protected internal override void CalculateOneDirection<T>(IColumnDataEc2 columnData, bool codeEc2_2, T res, double? ei)
    {
      var resNominalStiffness = res as ResNominalStiffnessEc2;
      var slendData = new SlendernessDataEc2()
      {
        PhiInf = resNominalStiffness.PhiInf,
        Ac = resNominalStiffness.Ac,
        As = resNominalStiffness.As,
        Ic = resNominalStiffness.Ic,
        Is = resNominalStiffness.Is,
        Rg = resNominalStiffness.Rg,
        Fcd = resNominalStiffness.Fcd,
        Fyd = resNominalStiffness.Fyd,
        CalculateGeomImperfections = columnData.GeometricImperfectionsULS,
        CodeEc2_2 = codeEc2_2
      };

      bool neglect2ndOrderEfect = true;
      // Both checks always run, because bool &= does not short-circuit. The flag stays true only
      // if both allow neglecting.
      neglect2ndOrderEfect &= CalculateLimitSlenderness(columnData.Calculation2ndOrderEffect, slendData, resNominalStiffness);
      neglect2ndOrderEfect &= Global2ndOrderEffect(slendData, resNominalStiffness);

      // The effective modulus is the design modulus as stored, which SetCalcData may already have
      // divided by GammaCe.
      resNominalStiffness.Ecdeff = resNominalStiffness.Ecd;

      // K2 grows with relative axial force and slenderness and is capped at 0.2: RelNormalForce
      // 0.5 and Lambda 50 give 0.147.
      resNominalStiffness.K2 = Math.Min(resNominalStiffness.RelNormalForce * resNominalStiffness.Lambda / 170.0, 0.2);
      resNominalStiffness.Ks = 1.0;
      // K1 is not set in this class and must already be on the result. The creep term reduces Kc,
      // e.g. PhiEf = 2 divides it by 3.
      resNominalStiffness.Kc = resNominalStiffness.K1 * resNominalStiffness.K2 / (1.0 + resNominalStiffness.PhiEf);

      // A supplied ei replaces the whole Kc·Ecd·Ic + Ks·Es·Is expression and is scaled by Ic
      // alone.
      if (ei.HasValue)
      {
        resNominalStiffness.EI = ei.Value * resNominalStiffness.Ic;
      }
      else
      {
        resNominalStiffness.EI = resNominalStiffness.Kc * resNominalStiffness.Ecdeff * resNominalStiffness.Ic + resNominalStiffness.Ks * resNominalStiffness.Es * resNominalStiffness.Is;
      }

      // Negative like compressive Ned, so the two compare directly below.
      resNominalStiffness.Nb = -Math.PI * Math.PI * resNominalStiffness.EI / resNominalStiffness.L0 / resNominalStiffness.L0;
      // Magnification factor, e.g. C0 = 8 gives Beta ≈ 1.234.
      resNominalStiffness.Beta = Math.PI * Math.PI / resNominalStiffness.C0;

      if (!columnData.Calculation2ndOrderEffect || neglect2ndOrderEfect)
      {
        // calculation with second order efect is not needed or
        // in one direction second order effect can be nelected
        resNominalStiffness.Ecc2 = 0;
        return;
      }

      // Normal force is tensioned
      if (resNominalStiffness.Ned > 0)
      {
        INonConformity ncNormalForceIsTensioned = MySetup.NonConformity.GetNonConformityIssue(typeof(NormalForceIsTensioned).GUID).GetNonConformity();
        resNominalStiffness.NonConformityInSection.AddNonConformity(ncNormalForceIsTensioned);
        resNominalStiffness.Ecc2 = 0;
        return;
      }

      // Compares signed values: Nb = −800 and Ned = −1000 satisfy −800 ≥ −1000, meaning the
      // buckling force is no larger than the load. The magnification is then unbounded, so Ecc2 is
      // set to infinity with Ecc11's sign.
      if (resNominalStiffness.Nb >= resNominalStiffness.Ned)
      {
        resNominalStiffness.Ecc2 = resNominalStiffness.Ecc11 < 0 ? double.NegativeInfinity : double.PositiveInfinity;

        INonConformity ncBucklingForceIsLesserOrEqualToNormalForce
          = MySetup.NonConformity.GetNonConformityIssue(typeof(BucklingForceIsLesserOrEqualToNormalForce).GUID).GetNonConformity();
        resNominalStiffness.NonConformityInSection.AddNonConformity(ncBucklingForceIsLesserOrEqualToNormalForce);
        return;
      }

      // Nb = −5000 and Ned = −1000 give a ratio of 5 and a divisor of 4. With EccTot1i = 0.02 and
      // Beta = 1.234, Ecc2 ≈ 0.0062, signed like Ecc11.
      resNominalStiffness.Ecc2 = Math.Abs(resNominalStiffness.EccTot1i * resNominalStiffness.Beta / (resNominalStiffness.Nb / resNominalStiffness.Ned - 1.0)) *
              Tools.Sign(resNominalStiffness.Ecc11);

      // A computed Ecc2 is dropped when the base test CanNeglect10PercentOfFirstOrderEffect holds.
      if (CanNeglect10PercentOfFirstOrderEffect(resNominalStiffness))
      {
        resNominalStiffness.Ecc2 = 0;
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
      base.SetCalcData(columnData, design, qp, concreteArea, reinfArea, concrete, reinforcement, checkTime, res, codeEN1992_2, combiType);
      var src = res as ResNominalStiffnessEc2;
      src.Ac = concreteArea;
      src.As = reinfArea;
      src.Fyd = GetReinforcementStrength(reinforcement, combiType);
      GetConcreteStrength(concrete, checkTime, codeEN1992_2, combiType, out double fck, out double fcd);
      src.Fck = fck;
      src.Fcd = fcd;
      src.Es = GetReinforcementModulus(reinforcement);
      // The concrete modulus depends on checkTime. It is divided by the annex GammaCe only when
      // that factor is positive, so a zero or negative setting leaves it unchanged and avoids a
      // division by zero.
      src.Ecd = GetConcreteModulus(concrete, checkTime);

      if (Extension.IsGreater(MySetup.NA_5_8_6_3_GammaCe(), 0.0))
      {
        src.Ecd = src.Ecd / MySetup.NA_5_8_6_3_GammaCe();
      }
    }

    protected internal override void SetCalcDataY<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     T res)
    {
      base.SetCalcDataY(columnData, loads, combiType, concrete, reinforcement, res);
      var src = res as ResNominalStiffnessEc2;
      // Unlike the curvature variant, Is comes straight from a base helper rather than from a loop
      // over the bars.
      src.Is = GetReinforcementSecondMomentOfAreaY(reinforcement);
      src.Ic = GetConcreteSecondMomentOfAreaY(concrete);
      // C0 is the divisor of π² that forms Beta for this direction.
      src.C0 = columnData.Valuec0Y;
    }

    protected internal override void SetCalcDataZ<T>(IColumnDataEc2 columnData,
                                                     ILoadsInSection loads,
                                                     CombinationType combiType,
                                                     IEnumerable<ICssPolygonCompModel> concrete,
                                                     IEnumerable<IReinforcementComponent> reinforcement,
                                                     T res)
    {
      base.SetCalcDataZ(columnData, loads, combiType, concrete, reinforcement, res);
      var src = res as ResNominalStiffnessEc2;
      src.Is = GetReinforcementSecondMomentOfAreaZ(reinforcement);
      src.Ic = GetConcreteSecondMomentOfAreaZ(concrete);
      src.C0 = columnData.Valuec0Z;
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
      var src = res as ResNominalStiffnessEc2;

      // Ideal characteristics of concrete and reinforcement are rotated separately by angle, and
      // each supplies its own second moment.
      ISectModelCalcChar chars_concrete = CssCharsCalculator.GetIdealCharacteristics(concrete, MySetup.ModulusType, null);
      ISectModelCalcChar chars_reinforcement = CssCharsCalculator.GetIdealCharacteristics(reinforcement, MySetup.ModulusType, null);

      ISectModelCalcChar charsRotated_concrete = chars_concrete.GetRotated(angle);
      ISectModelCalcChar charsRotated_reinforcement = chars_reinforcement.GetRotated(angle);

      src.Is = charsRotated_reinforcement.Iy;
      src.Ic = charsRotated_concrete.Iy;
      src.C0 = ColumnForcesHelper.GetCoeffC0(columnData);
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
      var src = res as ResNominalStiffnessEc2;

      ISectModelCalcChar chars_concrete = CssCharsCalculator.GetIdealCharacteristics(concrete, MySetup.ModulusType, null);
      ISectModelCalcChar chars_reinforcement = CssCharsCalculator.GetIdealCharacteristics(reinforcement, MySetup.ModulusType, null);

      ISectModelCalcChar charsRotated_concrete = chars_concrete.GetRotated(angle);
      ISectModelCalcChar charsRotated_reinforcement = chars_reinforcement.GetRotated(angle);

      // The second rotated direction takes Iz of both parts instead of Iy.
      src.Is = charsRotated_reinforcement.Iz;
      src.Ic = charsRotated_concrete.Iz;
      src.C0 = ColumnForcesHelper.GetCoeffC0(columnData);
    }

    protected internal override bool ValidateMinGeomReinfRatio(double reinfArea, double concreteArea, IResultCheckBase result)
    {
      // Geometric ratio limit: 400 mm² of steel in 250000 mm² of concrete gives 0.0016, which is
      // reported.
      if (reinfArea / concreteArea < 0.002)
      {
        INonConformity ncStiffnessGeometricReinfRatioIsLesser = MySetup.NonConformity.GetNonConformityIssue(typeof(GeometricReinfRatioIsLesser).GUID).GetNonConformity();
        result.NonConformityInSection.AddNonConformity(ncStiffnessGeometricReinfRatioIsLesser);

        // Calculation continues after a non-error non-conformity. Only an error returns false.
        if (ncStiffnessGeometricReinfRatioIsLesser.IsError)
        {
          return false;
        }
      }

      return true;
    }
    #endregion
  }
}
