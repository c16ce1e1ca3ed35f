using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO;
using CI.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
  internal class Ec2CreepShrinkageCalculator :
    CreepAndShrinkageCoeffCalculatorEc2
  {
    // Constructors

    internal Ec2CreepShrinkageCalculator(
      NationalAnnexCode nationalAnnexCode)
      : base(nationalAnnexCode)
    {
    }

    /// <summary>
    /// Calculates creep coefficient
    /// </summary>
    /// <param name="endCreepCoefficient">End creep coefficient</param>
    /// <param name="t">Time in the day</param>
    /// <param name="t0">Loading time</param>
    /// <param name="tinf">Time at time infinite [days]</param>
    /// <param name="rh">Relative humidity [%]</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    /// <param name="resCreepAndShrinkage">Additional calculation results</param>
    /// <returns>Creep coefficient</returns>
    public override double CalculateCreepCoefficient(
      double endCreepCoefficient, double t, double t0, double tinf, double rh,
      bool useGammalt, bool highStrength,
      IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
    {
      var basicData = GetBasicData();
      if (basicData.Length < 1)
        return 0.0;

      var creepCoefficient = 0.0;
      var fcm = Conversions.SystemToMPa(basicData[0].Material.Fcm);
      var h0 = basicData[0].H0;
      // Only the first part's fcm and h0 are used, even when several parts exist.
      var betaChtt = Betac_t_t0(fcm, rh, h0, tinf, t0);
      // The result is endCreepCoefficient / beta at time infinity * beta at time t. If beta at
      // time infinity is zero, the result is NaN.
      var finfTo = endCreepCoefficient / betaChtt;
      creepCoefficient = Betac_t_t0(fcm, rh, h0, t, t0);
      return finfTo * creepCoefficient;
    }

    /// <summary>
    /// Calculates creep coefficient
    /// </summary>
    /// <param name="t">Time in the day</param>
    /// <param name="t0">Loading time</param>
    /// <param name="ts">Specimen age at beginning of shrinkage [days]</param>
    /// <param name="rh">Relative humidity [%]</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    /// <param name="resCreepAndShrinkage">Additional calculation results</param>
    /// <returns>Creep coefficient</returns>
    public override double CalculateCreepCoefficient(double t, double t0,
      double ts, double rh, bool useGammalt, bool highStrength,
      IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
    {
      var basicData = GetBasicData();
      if (basicData.Length < 1)
        return 0.0;

      double bchtt;

      var creepCoef = 0.0;
      var aC = 0.0;

      // The result is weighted by area: the sum of coefficient * Ac over all parts, divided by the
      // total Ac. If the total area is zero, the result is NaN or infinite.
      foreach (var bd in basicData)
      {
        double bcth0;
        bchtt = CreepCoefficient(bd, rh, t0, t, useGammalt, out bcth0);
        var ac = bd.Ac;
        creepCoef += bchtt * bd.Ac;
        aC += ac;
      }

      if (resCreepAndShrinkage != null)
      {
        // Only the first part's geometry is reported. H0 is divided by 1000 before it is stored.
        resCreepAndShrinkage.Ac = basicData[0].Ac;
        resCreepAndShrinkage.U = basicData[0].U;
        resCreepAndShrinkage.H0 = basicData[0].H0 / 1000.0;
      }

      return creepCoef / aC;
    }

    /// <summary>
    /// Calculates creep coefficient
    /// </summary>
    /// <param name="itemIndex">Item index</param>
    /// <param name="t">t</param>
    /// <param name="t0">t0</param>
    /// <param name="ts">Specimen age at beginning of shrinkage [days]</param>
    /// <param name="rh">Relative humidity [%]</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    /// <returns>Creep coefficient</returns>
    public override double CalculateCreepCoefficient(int itemIndex, double t, double t0,
      double ts, double rh, bool useGammalt, bool highStrength,
      IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
    {
      var basicData = GetBasicData();
      // Loading spans shorter than one time unit return zero and skip the material lookup.
      if (basicData.Length < 1 || t - t0 < 1)
        return 0.0;

      // itemIndex is used unchecked and must be within the length of basicData.
      var bd = basicData[itemIndex];
      var bchtt = CreepCoefficient(bd, rh, t0, t, useGammalt, out _);
      var eceffT0 = bd.Material.Ecm_t(t0, highStrength);
      var ecm0 = bd.Material.Ecm;
      // Scales the coefficient by the ratio of the modulus at loading age t0 to the 28-day modulus
      // Ecm.
      bchtt = bchtt * eceffT0 / ecm0;

      return bchtt;
    }

    /// <summary>
    /// Calculates coefficient of shrinkage
    /// </summary>
    /// <param name="t">t</param>
    /// <param name="ts">Specimen age at beginning of shrinkage [days]</param>
    /// <param name="rh">Relative humidity [%]</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    /// <param name="resCreepAndShrinkage">Additional calculation results</param>
    /// <returns>Coefficient of Shrinkage</returns>
    public override double CalculateShrinkageCoefficient(
      double t, double ts, double rh, bool useGammalt, bool highStrength,
      IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
    {
      var basicData = GetBasicData();
      if (basicData.Length < 1)
        return 0;

      var shrinkageCoef = 0.0;
      var sumAcEb = 0.0;
      // Results are only recorded when the caller passes a ResShrinkageEC2. Each part writes its
      // intermediate values into it, so the last part's values remain.
      var resShrinkage = resCreepAndShrinkage as ResShrinkageEC2;
      foreach (var bd in basicData)
      {
        var eb = ShrinkageStrainForItem(bd, t, ts, rh, useGammalt, resShrinkage);
        var acEb = bd.Ac;
        shrinkageCoef += eb * bd.Ac;
        sumAcEb += acEb;
      }

      if (resShrinkage != null)
      {
        resShrinkage.T = t;
        resShrinkage.Ts = ts;
        resShrinkage.Rh = rh;
        // Same area-weighted average as the returned value.
        resShrinkage.ShrinkageCoefficient = shrinkageCoef / sumAcEb;
      }

      return shrinkageCoef / sumAcEb;
    }

    /// <summary>
    /// Calculates coefficient of ShrinkageCoefficient
    /// </summary>
    /// <param name="itemIndex">Item index</param>
    /// <param name="t">t</param>
    /// <param name="ts">Specimen age at beginning of shrinkage [days]</param>
    /// <param name="rh">Relative humidity [%]</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    public override double CalculateShrinkageCoefficient(
      int itemIndex, double t, double ts, double rh, bool useGammalt,
      bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
    {
      // Non-positive times short-circuit to zero before the data lookup.
      if (t <= 0.0)
        return 0.0;
      var basicData = GetBasicData();
      if (basicData.Length < 1)
        return 0;

      return ShrinkageStrainForItem(basicData[itemIndex], t, ts, rh, useGammalt, null);
    }

    // Epsca

    /// <summary>
    /// Epsca
    /// </summary>
    public override Graph Epsca()
    {
      var epsca = GetEpscaTimeDependenceList();
      var fcm = new List<Point>();
      var emscaDependentOnTime = new List<Point>();

      // Only the first part is graphed. An empty list of parts throws here.
      var basicData = GetBasicData()[0];
      var fcmMpa =
        Conversions.SystemToMPa(basicData.Material.Fck);

      // epsca7300 is computed here but not used below.
      var epsca7300 =
        StrainAS(fcmMpa, Conversions.DaysToSystem(7300.0));

      foreach (var point in epsca)
      {
        // Each point uses a fixed strength of 25 MPa rather than fcmMpa, and is scaled by 10000
        // for display.
        var epsca28 = StrainAS(25, point.Y) * 10000;
        fcm.Add(new Point(epsca28, epsca28));
        emscaDependentOnTime.Add(new Point(point.X, epsca28));
      }
      var result = new Graph(epsca, AxisMeassureGraph.Time, fcm,
        AxisMeassureGraph.Strain);
      result.AddCurvature(emscaDependentOnTime, null);
      return result;
    }

    /// <summary>
    /// Epscd
    /// </summary>
    public override Graph Epscd(double ts, double rh, bool useGammalt)
    {
      var epscdList = GetEpscaTimeDependenceList();
      var epscd0 = new List<Point>();
      var epscdUt = new List<Point>();

      var ba = GetBasicData();
      var nominalEpscd = DryingShrinkageBase(ba[0], rh);
      foreach (var point in epscdList)
      {
        // Point.Y holds the system time, and Point.X holds the horizontal plot position taken from
        // GetEpscaTimeDependenceList.
        var epscdScalar = CreepCoefficientAtTime(nominalEpscd, point.Y, ts, 2.0 * ba[0].Ac / ba[0].U, useGammalt);
        epscd0.Add(new Point(epscdScalar, epscdScalar));
        epscdUt.Add(new Point(point.X, epscdScalar));
      }

      var result = new Graph(epscdList, AxisMeassureGraph.Time, epscd0,
        AxisMeassureGraph.Strain);
      result.AddCurvature(epscdUt, null);
      return result;

    }

    /// <summary>
    /// Epscs
    /// </summary>
    public override Graph Epscs(double ts, double rh, bool useGammalt)
    {
      var epscsList = GetEpscaTimeDependenceList();
      var epscs0 = new List<Point>();
      var epscsUt = new List<Point>();

      var ba = GetBasicData();
      var nominalEpscd = DryingShrinkageBase(ba[0], rh);
      foreach (var point in epscsList)
      {
        // This uses only the drying part, the same as Epscd, so the two graphs are identical.
        var epscdScalar = CreepCoefficientAtTime(nominalEpscd, point.Y, ts, 2.0 * ba[0].Ac / ba[0].U, useGammalt);
        epscs0.Add(new Point(epscdScalar, epscdScalar));
        epscsUt.Add(new Point(point.X, epscdScalar));
      }

      var result = new Graph(epscsList, AxisMeassureGraph.Time, epscs0,
        AxisMeassureGraph.Strain);
      result.AddCurvature(epscsUt, null);
      return result;
    }

    #region Private methods

    /// <summary>
    /// When resShrinkage is not null, both terms write their intermediate values into it. The
    /// autogenous term is written last, so it does not overwrite the drying fields.
    /// </summary>
    internal static double ShrinkageStrainForItem(CreepAndShrinkageCoeffCalculatorEc2.BasicData bd, double t,
      double ts, double rh, bool useGammalt, ResShrinkageEC2 resShrinkage)
    {
      // Total shrinkage of one part is drying plus autogenous. The notional size is 2 * Ac / U,
      // and the autogenous term takes Fck.
      return CreepCoefficientAtTime(DryingShrinkageBase(bd, rh), t,
        ts, 2 * bd.Ac / bd.U, useGammalt,
        resShrinkage) + StrainAS(Conversions.SystemToMPa(bd.Material.Fck),
          t, resShrinkage);
    }

    /// 3.1.4. Sv. EC0. CSN EN 1992-1-1 (731201)
    /// Autogenous deformation
    /// <param name="fcmMpa">Fcm [MPa]</param>
    /// <param name="t">Time</param>
    /// <returns>Autogenous deformation</returns>
    private static double StrainAS(double fcmMpa, double t,
      ResShrinkageEC2 resShrinkage = null)
    {
      var epscas = 0.0;
      // Time development factor for autogenous shrinkage
      var betaas = 1 - Math.Exp(-0.2 * Math.Pow(Conversions.SystemToDays(t), 0.5));
      // Nominal autogenous shrinkage (epscainf)
      var epscaInf = 2.5 * (fcmMpa - 10) * 0.000001;
      // Autogenous deformation
      epscas = betaas * epscaInf;

      if (resShrinkage != null)
      {
        resShrinkage.Betaas = betaas;
        resShrinkage.Epscainf = epscaInf;
        resShrinkage.Epsca = epscas;
      }

      return epscas;
    }

    /// CSN EN 1992-1-1 (731201) 3.1.4.
    /// Part of drying shrinkage
    /// <param name="epscd0">Nominal development driving shrinkage</param>
    /// <param name="t">Time</param>
    /// <param name="ts">Time to start shrinkage</param>
    /// <param name="h0">Equivalent cross-sectional thickness</param>
    /// <param name="useGammalt">Use gamma parameter</param>
    /// <returns>
    /// Part of drying shrinkage
    /// </returns>
    internal static double CreepCoefficientAtTime(double epscd0,
      double t, double ts,
      double h0, bool useGammalt,
      ResShrinkageEC2 resShrinkage = null)
    {
      double epscd = 0;
      // Time-development factor for drying: days since ts over (days since ts + 0.04 * sqrt(h0 in
      // mm cubed)). Example: h0 = 0.1 m gives 0.04 * sqrt(100^3) = 40, so 40 days of drying gives
      // 0.5. When t equals ts the factor is 0.
      var betaDsTst = Conversions.SystemToDays(t
        - ts)
        / (Conversions.SystemToDays(t
        - ts) + 0.04 * Math.Sqrt(Math.Pow(h0 * 1000, 3d)));
      var kh = Kh(h0);
      epscd = betaDsTst * kh * epscd0;
      if (useGammalt)
      {
        epscd *= Gammalt(t);
      }

      if (resShrinkage != null)
      {
        resShrinkage.Betadstts = betaDsTst;
        resShrinkage.Kh = kh;
        resShrinkage.Epscd0 = epscd0;
        resShrinkage.Epscd = epscd;
        resShrinkage.H0 = h0;
      }
      return epscd;
    }

    internal static double DryingShrinkageBase(
      CreepAndShrinkageCoeffCalculatorEc2.BasicData bd,
      double rh)
    {
      // Nominal driving shrinkage coefficient epscd0 (EN 2.2)
      var fcm0 = 10.0;
      var fcmMpa = Conversions.SystemToMPa(bd.Material.Fcm);
      var alfads1 = 6.0;
      var alfads2 = 0.11;
      // Class N gives 4.0 / 0.12 and Slow 3.0 / 0.13; Rapid keeps the default pair 6.0 / 0.11.
      if (bd.Material.CementClass == ConcCementClass.N)
      {
        alfads1 = 4.0;
        alfads2 = 0.12;
      }
      else if (bd.Material.CementClass == ConcCementClass.Slow)
      {
        alfads1 = 3.0;
        alfads2 = 0.13;
      }

      // rh enters Math.Pow unscaled, so the result is only meaningful when rh is a fraction of
      // one. At rh = 0.5, betaRh = 1.55 * (1 - 0.125) = 1.356.
      var betaRh = 1.55 * (1.0 - Math.Pow(rh, 3d));
      // Example for the default cement coefficients (6.0, 0.11) and fcm = 38 MPa: 0.85 * 880 *
      // exp(-0.418) * 1e-6 * betaRh, which is about 4.9e-4 * betaRh.
      return 0.85 * ((220.0 + 110.0 * alfads1) * Math.Exp(-alfads2 * fcmMpa / fcm0)) * 0.000001 * betaRh;
    }

    private static List<Point> GetEpscaTimeDependenceList()
    {
      // X values are plot positions that grow roughly logarithmically. Y values are ages from 1 to
      // 7300 days in system time units.
      return new List<Point> {
        new Point(0, Conversions.DaysToSystem(1.0)),
        new Point(24, Conversions.DaysToSystem(3.0)),
        new Point(43, Conversions.DaysToSystem(7.0)),
        new Point(74, Conversions.DaysToSystem(28.0)),
        new Point(101, Conversions.DaysToSystem(90.0)),
        new Point(132, Conversions.DaysToSystem(365.0)),
        new Point(168, Conversions.DaysToSystem(1825.0)),
        new Point(200, Conversions.DaysToSystem(7300.0))
      };
    }

    /// <summary>
    /// Calculates Kh
    /// </summary>
    /// <param name="h0">Equivalent cross-sectional thickness</param>
    /// <returns>Kh</returns>
    private static double Kh(double h0)
    {
      // Coefficient
      double kh;
      // Piecewise linear in h0 (metres): 0.1 gives 1.0, 0.2 gives 0.85, 0.3 gives 0.75, 0.5 and
      // above gives 0.7. Example: h0 = 0.25 gives 0.75 + 0.05 = 0.80. The 0.0001 tolerance lets a
      // boundary value take the lower branch.
      if (h0.IsLesserOrEqual(0.1, 0.0001))
        kh = 1.0;
      else if (h0.IsLesserOrEqual(0.2, 0.0001))
        kh = 0.85 + (0.2 - h0) * (0.15 / 0.1);
      else if (h0.IsLesserOrEqual(0.3, 0.0001))
        kh = 0.75 + (0.3 - h0) * 1.0;
      else if (h0.IsLesser(0.5, 0.0001))
        kh = 0.7 + (0.5 - h0) * 0.25;
      else
        kh = 0.7;
      return kh;
    }

    #endregion Private methods
  }
}
