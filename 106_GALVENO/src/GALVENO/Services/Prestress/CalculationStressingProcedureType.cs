/*
 * Computes the short-term prestress losses of one tendon and writes them into a tendon result.
 * CreateType picks a concrete subclass from the stressing procedure type. The constructor builds
 * the relaxation, stressing-bed, geometry and friction helpers that the subclasses and the loss
 * alternates share. Calculate and CalculateRelaxationOnly reset the geometry, classify the case,
 * insert key positions into it and then hand this object to a LossesCalculationAlternate.
 * FillResult copies the per-point losses back in tendon order. It then applies transmission and
 * blanketed-length adjustments for pretensioned tendons, elongations, geometry totals, messages
 * and characteristic points.
 */
using GALVENO.Common.Prestress;
using GALVENO.Services.Prestress.Properties;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.Prestress;
using GALVENO.Results.Checks;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Prestress
{
  /// <summary>
  /// Generalization for calculation type. It is abstract class typical for each type of calculation.
  /// </summary>
  internal abstract class CalculationStressingProcedureType
  {
    #region Fields

    /// <summary>
    /// Input tendon data, assigned once in the constructor; the Create methods also cast it to
    /// ITendon.
    /// </summary>
    private ITendonCalculationData tendonCalculationData;
    /// <summary>
    /// Built from the tendon material; its E turns anchorage-set slip into the value passed to
    /// AnchorageSetLength and relaxation strain into stress.
    /// </summary>
    private RelaxationLoss relaxationLoss;
    /// <summary>
    /// Stressing-bed loss helper; PreTensionedFinishing does nothing when it is null.
    /// </summary>
    private PretensionedLoss pretensionedLoss;
    /// <summary>
    /// Stays null until Calculate or CalculateRelaxationOnly runs; each of those calls replaces it
    /// with a fresh alternate.
    /// </summary>
    private LossesCalculationAlternate lossesCalculationAlternate;
    /// <summary>
    /// Discretised tendon shared with the alternates; the Determine methods reset it and store
    /// friction ranges, anchorage-set lengths and inserted points in it.
    /// </summary>
    private TendonCalculationGeometry tendonCalculationGeometry;
    private FrictionCalculationService frictionCalculationService;

    /// <summary>
    /// Messages for the relaxation-only pass; FillResult copies them only when the list is not
    /// empty.
    /// </summary>
    private List<string> listInfoRelaxationOnly;
    /// <summary>
    /// Messages for the main pass; CreateInfo creates it empty and FillResult always copies it into
    /// the result.
    /// </summary>
    private List<string> listInfo;

    /// <summary>
    /// Starts as Run and becomes Error when the geometry is invalid; FillResult copies loss values
    /// only when it is Success.
    /// </summary>
    private CheckResult result;
    private string errorInfo;
    private TypeErrorInfo typeErrorInfo;

    /// <summary>
    /// Kept for subclasses through the protected CalculationSetup property.
    /// </summary>
    private ILossesCalculationSetup calculationSetup;

    #endregion Fields

    #region Abstract methods

    /// <summary>
    /// Check important data before calculation starts
    /// </summary>
    /// <returns></returns>
    public abstract bool CheckData(ITendonResult tendonResult);

    /// <summary>
    /// Relaxation calculation for each parcel
    /// </summary>
    /// <param name="sigma">stress before calculation in this point</param>
    /// <param name="deltasigmaFriction">loss of stress due to friction</param>
    /// <param name="deltasigmaAnchorageSet">loss of stress due to anchorageset</param>
    /// <param name="deltasigmaPreten">loss of stress due to prestressing bed</param>
    /// <param name="deltaSigmaFromRelaxation">deltaSigma from relaxation calculated in another point</param>
    /// <param name="deltasigmaRelaxation">ref parameter of relaxation</param>
    /// <param name="sigmaRelaxationPassed">ref parameter for accumulate stress of relaxation</param>
    /// <param name="epsilonRelaxationToBePassed">ref parameter for accumulate epsilon of relaxation</param>
    public abstract void Relaxation(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, double deltasigmaPreten, CalculatedDeltaSigma deltaSigmaFromRelaxation, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed, ref double epsilonRelaxationToBePassed);

    /// <summary>
    /// Relaxation only calculation for each parcel
    /// </summary>
    public abstract void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed);

    /// <summary>
    /// Calculation final deltaSigma for relaxation only
    /// </summary>
    public abstract double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma);

    /// <summary>
    /// Calculation final deltaSigma
    /// </summary>
    public abstract double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation);

    /// <summary>
    /// Initial stresses at the calculation begin and end; they divide the anchorage-set terms and
    /// feed FrictionRange.
    /// </summary>
    public abstract double GetInitialStressBegin();
    public abstract double GetInitialStressEnd();
    public abstract double GetInitialStressBeginRelaxationOnly();
    public abstract double GetInitialStressEndRelaxationOnly();
    /// <summary>
    /// When false, CalculateRelaxationOnly returns true without doing any work.
    /// </summary>
    public abstract bool CalculationRelaxationOnlyAvailable();

    public abstract bool CalculationAnchorageSetLossOnStressingBed();
    #endregion Abstract methods

    #region Properties

    /// <summary>
    /// Tendon geometry, material, ...
    /// </summary>
    public ITendonCalculationData TendonCalculationData
    {
      get { return tendonCalculationData; }
    }

    public RelaxationLoss RelaxationLoss
    {
      get { return relaxationLoss; }
    }

    public LossesCalculationAlternate CalculationAlternate
    {
      get { return lossesCalculationAlternate; }
    }

    public TendonCalculationGeometry CalculationGeometry
    {
      get { return tendonCalculationGeometry; }
    }

    public List<string> ListInfo
    {
      get { return listInfo; }
    }

    public List<string> ListInfoRelaxationOnly
    {
      get { return listInfoRelaxationOnly; }
    }

    public FrictionCalculationService FrictionService
    {
      get
      {
        return frictionCalculationService;
      }
    }

    /// <summary>
    /// Status copied into the tendon result by FillResult; it can be set from outside after the
    /// calculation runs.
    /// </summary>
    public CheckResult Result
    {
      get
      {
        return result;
      }
      set
      {
        result = value;
      }
    }

    public string ErrorInfo
    {
      get
      {
        return errorInfo;
      }
      set
      {
        errorInfo = value;
      }
    }

    public TypeErrorInfo TypeErrorInfo
    {
      get
      {
        return typeErrorInfo;
      }
      set
      {
        typeErrorInfo = value;
      }
    }

    protected ILossesCalculationSetup CalculationSetup
    {
      get
      {
        return calculationSetup;
      }
    }
    #endregion Properties

    #region Constructors

    /// <summary>
    /// The status fields are set before CreateCalculationGeometry so that an invalid geometry can
    /// overwrite them with Error; the constructor itself does not throw for that case.
    /// </summary>
    protected CalculationStressingProcedureType(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
    {
      this.calculationSetup = calculationSetup;
      result = CheckResult.Run;
      errorInfo = string.Empty;
      typeErrorInfo = TypeErrorInfo.NoError;

      // Must be assigned before the Create calls below, because they read this field rather than
      // the parameter.
      tendonCalculationData = tendonCalcData;

      CreateRelaxationLoss(calculationSetup);
      CreateStressingBedLoss(pretensionedCalculationData);
      CreateCalculationGeometry(calculationSetup.DeltaAngle, calculationSetup.MaxLength);
      CreateFrictionCalculationService(calculationSetup);
      CreateInfo();
    }
    #endregion Constructors

    #region Public methods

    // calculation of specific type
    public static CalculationStressingProcedureType CreateType(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
    {
      CalculationStressingProcedureType result = null;
      IStressingProcedureType usedProcType;

      usedProcType = tendonCalcData.StressingProcedure;
      // For a pretensioned tendon with a stressing bed, the bed's procedure overrides the tendon's
      // own. Without a bed, the tendon's procedure is used.
      if (tendonCalcData is IPretensionedTendon)
      {
        if ((pretensionedCalculationData != null) && (pretensionedCalculationData.StressingBed != null))
        {
          usedProcType = pretensionedCalculationData.StressingBed.StressingProcedure;
        }
      }

      // Each known procedure type maps to one subclass; any other value throws
      // NotImplementedException, so a null result is never returned.
      switch (usedProcType.Type)
      {
        case ProcedureType.Type1:
          result = new CalculationStressingProcedureType1(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        case ProcedureType.Type2:
          result = new CalculationStressingProcedureType2(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        case ProcedureType.Type3:
          result = new CalculationStressingProcedureType3(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        case ProcedureType.Type4:
          result = new CalculationStressingProcedureType4(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        case ProcedureType.Type5:
          result = new CalculationStressingProcedureType5(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        case ProcedureType.Type6:
          result = new CalculationStressingProcedureType6(tendonCalcData, pretensionedCalculationData, calculationSetup);
          break;
        default:
          throw new NotImplementedException("tendonCalcData contains unexpected calculation type");
      }

      return result;
    }

    /// <summary>
    /// For indications B and BandA the calculation runs from the tendon's end, so begin and end are
    /// swapped. Example: with B, AnchorageSetBegin 0 and AnchorageSetEnd 6, this returns 6.
    /// FillResult reverses the point order for the same indications.
    /// </summary>
    public double GetAnchorageSetBegin()
    {
      if (TendonCalculationData.Indication == TendonIndication.B ||
        TendonCalculationData.Indication == TendonIndication.BandA)
      {
        return TendonCalculationData.AnchorageSetEnd;
      }
      else
      {
        return TendonCalculationData.AnchorageSetBegin;
      }
    }

    /// <summary>
    /// Mirror of GetAnchorageSetBegin: returns the tendon's begin value for B and BandA.
    /// </summary>
    public double GetAnchorageSetEnd()
    {
      if (TendonCalculationData.Indication == TendonIndication.B ||
        TendonCalculationData.Indication == TendonIndication.BandA)
      {
        return TendonCalculationData.AnchorageSetBegin;
      }
      else
      {
        return TendonCalculationData.AnchorageSetEnd;
      }
    }

    /// <summary>
    /// Relaxation-only variant: it computes no anchorage-set lengths, only the friction range and
    /// its points.
    /// </summary>
    public LossesCalculationAlternateType DetermineCalculationAlternateTypeRelaxationOnly()
    {
      LossesCalculationAlternateType alternateType;

      tendonCalculationGeometry.Reset();

      // A or B means a single case with no extra points, so Alternate1 is used.
      if (TendonCalculationData.Indication == TendonIndication.A || TendonCalculationData.Indication == TendonIndication.B)
      {
        alternateType = LossesCalculationAlternateType.Alternate1;
      }
      else
      {
        double ps, pe;
        // FrictionRange yields ps measured from the begin and pe measured from the end. On failure
        // the caller gets AlternateNotDetermined and no range is stored.
        if (!frictionCalculationService.FrictionRange(tendonCalculationGeometry,GetInitialStressBegin(), GetInitialStressEnd(), out ps, out pe))
        {
          return LossesCalculationAlternateType.AlternateNotDetermined;
        }
        tendonCalculationGeometry.FrictionRangeBegin = ps;
        tendonCalculationGeometry.FrictionRangeEnd = pe;

        alternateType = LossesCalculationAlternateType.Alternate2;
        
        // The index of the point at ps is kept for the relaxation-only pass. A second point at
        // TotalLength - pe is added only when it differs. Example: length 40, ps 18, pe 22 gives
        // 40 - 22 = 18, so only one point is inserted.
        tendonCalculationGeometry.InxCalculationFromBeginRelaxationOnly = tendonCalculationGeometry.InsertInfoAtPosition(ps);
        if (!Extension.IsEqual(ps, tendonCalculationGeometry.TotalLength - pe))
        {
          tendonCalculationGeometry.InsertInfoAtPosition(tendonCalculationGeometry.TotalLength - pe);
        }
      }

      return alternateType;
    }

    /// <summary>
    /// Classifies the case by comparing each anchorage-set length with the friction range. It
    /// stores all those values in the geometry and inserts matching points before an alternate is
    /// built.
    /// </summary>
    public LossesCalculationAlternateType DetermineCalculationAlternateType()
    {
      bool lenghtLessThanDelta;
      LossesCalculationAlternateType alternateType;

      tendonCalculationGeometry.Reset();

      if (TendonCalculationData.Indication == TendonIndication.A || TendonCalculationData.Indication == TendonIndication.B)
      {
        alternateType = LossesCalculationAlternateType.Alternate1;

        // init relaxation values and anchorageSet
        double epsilon = relaxationLoss.E * GetAnchorageSetBegin() / GetInitialStressBegin();
        double alfa;
        double lendelta = frictionCalculationService.AnchorageSetLength(CalculationDirection.FromBegin, tendonCalculationGeometry, epsilon, out alfa, out lenghtLessThanDelta);
        tendonCalculationGeometry.AnchorageSetLengthBegin = lendelta;
        tendonCalculationGeometry.AnchorageSetAngleBegin = alfa;
        tendonCalculationGeometry.AnchorageSetDisappearingBegin = lenghtLessThanDelta;
        // With one case, the friction range is set to span the whole tendon: its begin is
        // TotalLength and its end is 0.
        tendonCalculationGeometry.FrictionRangeBegin = tendonCalculationGeometry.TotalLength;
        tendonCalculationGeometry.FrictionRangeEnd = 0;

        // A point is inserted at the anchorage-set length only when AnchorageSetLength reports it
        // as less than the delta.
        if (lenghtLessThanDelta)
        {
          tendonCalculationGeometry.InsertInfoAtPosition(lendelta);
        }
      }
      else
      {
        // init relaxation values and anchorageSet
        double epsilonb = relaxationLoss.E * GetAnchorageSetBegin() / GetInitialStressBegin();
        double alfab;
        bool lenLessThanDeltab;
        double lendeltab = frictionCalculationService.AnchorageSetLength(CalculationDirection.FromBegin, tendonCalculationGeometry, epsilonb, out alfab, out lenLessThanDeltab);

        double epsilone = relaxationLoss.E * GetAnchorageSetEnd() / GetInitialStressEnd();
        double alfae;
        bool lenLessThanDeltae;
        // The end side is computed with CalculationDirection.FromEnd, so lendeltae is measured
        // from the tendon end.
        double lendeltae = frictionCalculationService.AnchorageSetLength(CalculationDirection.FromEnd, tendonCalculationGeometry, epsilone, out alfae, out lenLessThanDeltae);

        double ps, pe;
        // On failure this returns before any anchorage-set or friction values are written to the
        // reset geometry.
        if (!frictionCalculationService.FrictionRange(tendonCalculationGeometry, GetInitialStressBegin(), GetInitialStressEnd(), out ps, out pe))
        {
          return LossesCalculationAlternateType.AlternateNotDetermined;
        }
        tendonCalculationGeometry.AnchorageSetLengthBegin = lendeltab;
        tendonCalculationGeometry.AnchorageSetAngleBegin = alfab;
        tendonCalculationGeometry.AnchorageSetDisappearingBegin = lenLessThanDeltab;
        tendonCalculationGeometry.AnchorageSetLengthEnd = lendeltae;
        tendonCalculationGeometry.AnchorageSetAngleEnd = alfae;
        tendonCalculationGeometry.AnchorageSetDisappearingEnd = lenLessThanDeltae;
        tendonCalculationGeometry.FrictionRangeBegin = ps;
        tendonCalculationGeometry.FrictionRangeEnd = pe;

        // The branches are checked in order. Example: ps 20, lendeltab 12, pe 20, lendeltae 25
        // fails the first test (pe < 25) and the second (20 > 12), then passes the third, giving
        // Alternate4. Exact equality of ps with lendeltab falls through to AlternateNotDetermined.
        if (ps > lendeltab && pe > lendeltae)
        {
          alternateType = LossesCalculationAlternateType.Alternate2;
        }
        else
          if (ps < lendeltab)
        {
          alternateType = LossesCalculationAlternateType.Alternate3;
        }
        else
            if (ps > lendeltab && pe < lendeltae)
        {
          alternateType = LossesCalculationAlternateType.Alternate4;
        }
        else
        {
          alternateType = LossesCalculationAlternateType.AlternateNotDetermined;
        }

        // insert into list
        if (lenLessThanDeltab && !lendeltab.IsZero(1e-6))
        {
          tendonCalculationGeometry.InsertInfoAtPosition(lendeltab);
        }
        if (lenLessThanDeltae && !lendeltae.IsZero(1e-6))
        {
          tendonCalculationGeometry.InsertInfoAtPosition(tendonCalculationGeometry.TotalLength - lendeltae);
        }
        // The index of the point at ps is stored for the alternate; the TotalLength - pe point is
        // added only when it is a different position.
        tendonCalculationGeometry.InxCalculationFromBegin = tendonCalculationGeometry.InsertInfoAtPosition(ps);
        if (!Extension.IsEqual(ps, tendonCalculationGeometry.TotalLength - pe))
        {
          tendonCalculationGeometry.InsertInfoAtPosition(tendonCalculationGeometry.TotalLength - pe);
        }
      }

      return alternateType;
    }

    /// <summary>
    /// Returns true when relaxation-only is not available and false when no case can be determined.
    /// Otherwise it returns the alternate's own result.
    /// </summary>
    public bool CalculateRelaxationOnly()
    {
      bool result = true;

      if (!CalculationRelaxationOnlyAvailable())
      {
        return result;
      }

      LossesCalculationAlternateType calculationType = DetermineCalculationAlternateTypeRelaxationOnly();
      if (calculationType == LossesCalculationAlternateType.AlternateNotDetermined)
      {
        return false;
      }

      // The alternate is given this object after the geometry has been filled, so the
      // determination has to come first.
      lossesCalculationAlternate = LossesCalculationAlternate.CreateAlternate(calculationType, this);
      lossesCalculationAlternate.CreateInfoRelaxationOnly();
      result = lossesCalculationAlternate.CalculateRelaxationOnly();

      return result;
    }

    public bool Calculate()
    {
      // Here the determined type is passed straight to CreateAlternate, including
      // AlternateNotDetermined.
      LossesCalculationAlternateType calculationType = DetermineCalculationAlternateType();
      lossesCalculationAlternate = LossesCalculationAlternate.CreateAlternate(calculationType, this);
      lossesCalculationAlternate.CreateInfo();
      return lossesCalculationAlternate.Calculate();
    }

    /// <summary>
    /// Applies transmission and blanketed lengths to a pretensioned tendon's loss points. Transfer
    /// stress and strain are ramped from zero at each blanket edge to full value over the
    /// transmission length. Points are inserted where needed by interpolation. Returns false when
    /// blanketing leaves nothing or when a needed point cannot be found.
    /// </summary>
    public bool PreTensionedFinishing(ITendonResult tendonResult)
    {
      // Bonded tendons, tendons without a stressing-bed helper and empty point lists are left
      // unchanged and reported as success.
      if (tendonCalculationData is IBondedTendon)
      {
        return true;
      }
      if (pretensionedLoss == null)
      {
        return true;
      }

      IList<IShortTermLosses> listLosses = tendonResult.ListShortTermLosses;
      if (listLosses.Count < 1)
      {
        return true;
      }

      ITransmissionLength startTransmLength;
      // Transmission lengths come from the transfer stress of the first and last points; the
      // result must be a TendonResult for the cast assignments.
      pretensionedLoss.CalculateTransmissionLength(listLosses.First().SigmaTransfer, out startTransmLength);
      (tendonResult as TendonResult).TransmissionLengthBegin = startTransmLength;

      ITransmissionLength endTransmLength;
      pretensionedLoss.CalculateTransmissionLength(listLosses.Last().SigmaTransfer, out endTransmLength);
      (tendonResult as TendonResult).TransmissionLengthEnd = endTransmLength;

      double blankBegin = tendonCalculationGeometry.BlanketedLengthBegin;
      double blankEnd = tendonCalculationGeometry.BlanketedLengthEnd;

      double totBlank = blankBegin + blankEnd;
      // When the blanketed lengths exceed the tendon, both are scaled in proportion. Example:
      // length 10, blankets 8 and 4 become 6.667 and 3.333, so the total equals the length and the
      // next check clears the list.
      if (CalculationGeometry.TotalLength.IsLesser(totBlank))
      {
        if (!totBlank.IsZero())
        {
          blankBegin = CalculationGeometry.TotalLength * (blankBegin / totBlank);
          blankEnd = CalculationGeometry.TotalLength * (blankEnd / totBlank);
          totBlank = blankBegin + blankEnd;
        }
      }

      double lBegin = startTransmLength != null ? startTransmLength.Length : 0;
      double lEnd = endTransmLength != null ? endTransmLength.Length : 0;

      // all removed
      double posMid = CalculationGeometry.TotalLength - totBlank;
      // Nothing remains between the blankets, so every loss point is removed.
      if (posMid.IsLesserOrEqual(0))
      {
        listLosses.Clear();
        return false;
      }

      // cut to spread length
      if (posMid.IsLesser(lBegin + lEnd))
      {
        double su = lBegin + lEnd;
        lBegin = posMid * (lBegin / su);
        lEnd = posMid * (lEnd / su);
      }

      // begin interpolation of point about transmission length
      {
        // Takes the last point at or before blankBegin. When it is not exactly on it, a point is
        // interpolated toward the next list entry. Index + 1 is treated as the next position, so
        // the list must be in ascending position order. Example: points at 0.4 and 0.8 with
        // blankBegin 0.5 give ratio 0.25.
        IShortTermLosses lastInBlanket = listLosses.Where(stl => stl.Point.Position.IsLesserOrEqual(blankBegin)).OrderBy(stl1 => stl1.Point.Position).LastOrDefault();
        if (!blankBegin.IsZero() && lastInBlanket != null && !lastInBlanket.Point.Position.IsEqual(blankBegin))
        {
          int index = listLosses.IndexOf(lastInBlanket);
          if (index + 1 < listLosses.Count)
          {
            IShortTermLosses nextAfter = listLosses[index + 1];
            double ratio = (blankBegin - lastInBlanket.Point.Position) / (nextAfter.Point.Position - lastInBlanket.Point.Position);
            lastInBlanket = ShortTermLossesOperation.Interpolation(lastInBlanket, nextAfter, ratio);
            listLosses.Insert(index + 1, lastInBlanket);
          }
        }
      }

      // The geometry keeps the possibly scaled lengths, which FillResult later reports as
      // characteristic points.
      tendonCalculationGeometry.TransmissionLengthBegin = lBegin;
      tendonCalculationGeometry.TransmissionLengthEnd = lEnd;

      // A point is needed at the end of the begin transmission zone, blankBegin + lBegin; without
      // one the method stops with false.
      IShortTermLosses lastInBlanketTrans = listLosses.Where(stl => stl.Point.Position.IsLesserOrEqual(lBegin + blankBegin)).OrderBy(stl1 => stl1.Point.Position).LastOrDefault();
      if (lastInBlanketTrans == null)
      {
        return false;
      }
      {
        int trIndex = listLosses.IndexOf(lastInBlanketTrans);

        if (!lastInBlanketTrans.Point.Position.IsEqual(lBegin + blankBegin))
        {
          if (trIndex + 1 < listLosses.Count)
          {
            IShortTermLosses nextAfter1 = listLosses[trIndex + 1];
            double ratio1 = (lBegin + blankBegin - lastInBlanketTrans.Point.Position) / (nextAfter1.Point.Position - lastInBlanketTrans.Point.Position);
            lastInBlanketTrans = ShortTermLossesOperation.Interpolation(lastInBlanketTrans, nextAfter1, ratio1);
            listLosses.Insert(trIndex + 1, lastInBlanketTrans);
          }
        }
      }
      // end interpolation of point about transmission length

      double tl = startTransmLength != null ? startTransmLength.Length : 0;

      GALVENO.Common.Prestress.ShortTermLosses lastLosses = null;
      if (tl.IsGreater(0) || blankBegin.IsGreater(0))
      {
        // Ratio runs from 0 at blankBegin to 1 at blankBegin + tl; points inside the blanket get
        // 0. Example: blankBegin 1, tl 2 and a point at 2 give 0.5, halving its transfer stress
        // and strain. With tl zero, every point up to blankBegin is zeroed.
        foreach (GALVENO.Common.Prestress.ShortTermLosses stl in listLosses.Where(stl => stl.Point.Position.IsLesserOrEqual(lBegin + blankBegin)))
        {
          double ratio = tl.IsZero() ? 0 : (stl.Point.Position - blankBegin) / tl;
          if (stl.Point.Position.IsLesserOrEqual(blankBegin, 1e-10))
          {
            ratio = 0;
          }

          stl.SigmaTransfer *= ratio;
          stl.EpsilonTransfer *= ratio;

          // Remembers the last ramped point so that the end loop does not scale it a second time
          // when both zones meet on the same point.
          lastLosses = stl;

          UpdateRelaxationTobePassedToActualStress(stl);
        }
      }

      // Start of the end blanket. A point is interpolated there from the previous entry and
      // inserted before the first point past it. Example: neighbours at 9.0 and 9.6 with posBe 9.3
      // give ratio 1 - 0.3 / 0.6 = 0.5.
      double posBe = CalculationGeometry.TotalLength - blankEnd;
      // begin interpolation of point about transmission length
      {
        IShortTermLosses firstInBlanket = listLosses.Where(stl => stl.Point.Position.IsGreaterOrEqual(posBe)).OrderBy(stl1 => stl1.Point.Position).FirstOrDefault();
        if (!blankEnd.IsZero() && firstInBlanket != null)
        {
          int index = listLosses.IndexOf(firstInBlanket);
          if (!firstInBlanket.Point.Position.IsEqual(posBe))
          {
            if (index > 0)
            {
              var testFirst = listLosses[index - 1];
              double ratio = 1 - (firstInBlanket.Point.Position - posBe) / (firstInBlanket.Point.Position - testFirst.Point.Position);
              firstInBlanket = ShortTermLossesOperation.Interpolation(testFirst, firstInBlanket, ratio);
              listLosses.Insert(index, firstInBlanket);
            }
          }
        }
      }
      // end interpolation of point about transmission length

      double posEnd = CalculationGeometry.TotalLength - lEnd;
      // begin interpolation of point about transmission length
      {
        // Start of the end transmission zone, TotalLength - lEnd - blankEnd; without a point at or
        // after it the method returns false.
        IShortTermLosses firstInBlanket = listLosses.Where(stl => stl.Point.Position.IsGreaterOrEqual(posEnd - blankEnd)).OrderBy(stl1 => stl1.Point.Position).FirstOrDefault();
        if (firstInBlanket == null)
        {
          return false;
        }
        {
          var testIndex = listLosses.IndexOf(firstInBlanket);
          if (!firstInBlanket.Point.Position.IsEqual(posEnd - blankEnd))
          {
            if (testIndex > 0)
            {
              var testFirst = listLosses[testIndex - 1];
              double ratio = 1 - (firstInBlanket.Point.Position - (posEnd - blankEnd)) / (firstInBlanket.Point.Position - testFirst.Point.Position);
              firstInBlanket = ShortTermLossesOperation.Interpolation(testFirst, firstInBlanket, ratio);
              listLosses.Insert(testIndex, firstInBlanket);
            }
          }
        }
      }
      // end interpolation of point about transmission length

      tl = endTransmLength != null ? endTransmLength.Length : 0;

      if (tl.IsGreater(0) || blankEnd.IsGreater(0))
      {
        foreach (GALVENO.Common.Prestress.ShortTermLosses stl in listLosses.Where(stl => stl.Point.Position.IsGreaterOrEqual(posEnd - blankEnd)))
        {
          if (lastLosses != stl)
          {
            // Ratio falls from lEnd / tl at the zone start to 0 at TotalLength - blankEnd; points
            // in the end blanket get 0. Example: length 20, no blanket, lEnd = tl = 2 and a point
            // at 19 give (2 - 1) / 2 = 0.5.
            double ratio = tl.IsZero() ? 0 : (lEnd - (stl.Point.Position - (posEnd - blankEnd))) / tl;
            if (stl.Point.Position.IsGreaterOrEqual(CalculationGeometry.TotalLength - blankEnd, 1e-10))
            {
              ratio = 0;
            }

            stl.SigmaTransfer *= ratio;
            stl.EpsilonTransfer *= ratio;

            UpdateRelaxationTobePassedToActualStress(stl);
          }
        }
      }

      return true;
    }
    /// <summary>
    /// Reruns the subclass Relaxation on the point's reduced transfer stress, with zero friction,
    /// anchorage-set and bed losses and only SigmaRelaxationPassed carried in. It keeps the
    /// resulting strain and its stress equivalent, E times that strain. The other ref outputs are
    /// discarded.
    /// </summary>
    void UpdateRelaxationTobePassedToActualStress(GALVENO.Common.Prestress.ShortTermLosses losses)
    {
      double sigmaBefore = losses.SigmaTransfer;

      CalculatedDeltaSigma deltaSigma = new CalculatedDeltaSigma();
      deltaSigma.SigmaRelaxationPassed = losses.SigmaRelaxationPassed;

      double dsigmaRelaxation = 0;
      double sigmaRelaxationPassed = 0;
      double epsilonRelaxationToBePassed = 0;

      this.Relaxation(sigmaBefore, 0, 0, 0, deltaSigma, ref dsigmaRelaxation, ref sigmaRelaxationPassed, ref epsilonRelaxationToBePassed);

      losses.EpsilonRelaxationToBePassed = epsilonRelaxationToBePassed;
      losses.SigmaRelaxationToBePassed = epsilonRelaxationToBePassed * this.relaxationLoss.E;
    }

    /// <summary>
    /// Always copies the status. The error type is appended to TypeErrorInfoSTL, so repeated calls
    /// add more entries. Loss values are written only when the status is Success.
    /// </summary>
    public void FillResult(ITendonResult tendonResult)
    {
      TendonResult calcResult = tendonResult as TendonResult;
      calcResult.ResultSTL = result;
      calcResult.ErrorInfoSTL = errorInfo;
      calcResult.TypeErrorInfoSTL.Add(typeErrorInfo);

      if (result != CheckResult.Success)
      {
        calcResult.IsResult = false;
        return;
      }

      calcResult.IsResult = true;
      IList<IShortTermLosses> reccurLosses = tendonResult.ListShortTermLosses;

      // For B and BandA the line infos are walked from last to first, and UpdateSTL is told the
      // order is reversed. Example: Count 4 gives indices 3, 2, 1, 0, and the loop stops at -1.
      int first = 0;
      int to = CalculationGeometry.ListLineInfo.Count;
      int step = 1;
      if (TendonCalculationData.Indication == TendonIndication.B ||
        TendonCalculationData.Indication == TendonIndication.BandA)
      {
        first = CalculationGeometry.ListLineInfo.Count - 1;
        to = -1;
        step = -1;
      }

      reccurLosses.Clear();
      for (int inxLine = first; inxLine != to; inxLine += step)
      {
        CalculationGeometry.ListLineInfo[inxLine].UpdateSTL(step < 0, CalculationGeometry.TotalLength);
        reccurLosses.Add(CalculationGeometry.ListLineInfo[inxLine].ShortTermLosses);
      }

      // Runs after the list is rebuilt, because it edits those points. The elongation is computed
      // afterwards so that it integrates the adjusted strains.
      PreTensionedFinishing(tendonResult);

      CalculateElongation(tendonResult);
      FillGeometryInformation(tendonResult);

      IList<string> listInfoResult = tendonResult.ListShortTermLossesInfo;
      listInfoResult.Clear();
      foreach (string infoMsg in listInfo)
      {
        listInfoResult.Add(infoMsg);
      }

      // The relaxation-only messages replace the result's list only when there are any; otherwise
      // that list is left as it was.
      if (listInfoRelaxationOnly != null && listInfoRelaxationOnly.Any())
      {
        IList<string> listInfoResultRelax = tendonResult.ListShortTermLossesRelaxationInfo;
        listInfoResultRelax.Clear();
        foreach (string infoMsg in listInfoRelaxationOnly)
        {
          listInfoResultRelax.Add(infoMsg);
        }
      }

      // For B and BandA the stored begin and end values are swapped back so the characteristic
      // points are given in tendon order.
      if (TendonCalculationData.Indication == TendonIndication.B ||
        TendonCalculationData.Indication == TendonIndication.BandA)
      {
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.LossCalculationLengthBegin, tendonCalculationGeometry.AnchorageSetLengthEnd);
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.LossCalculationLengthEnd, tendonCalculationGeometry.TotalLength - tendonCalculationGeometry.AnchorageSetLengthBegin);
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.OptimizedStressingBegin, tendonCalculationGeometry.FrictionRangeEnd);
      }
      else
      {
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.LossCalculationLengthBegin, tendonCalculationGeometry.AnchorageSetLengthBegin);
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.LossCalculationLengthEnd, tendonCalculationGeometry.TotalLength - tendonCalculationGeometry.AnchorageSetLengthEnd);
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.OptimizedStressingBegin, tendonCalculationGeometry.FrictionRangeBegin);
      }
      if (!tendonCalculationGeometry.TransmissionLengthBegin.IsZero())
      {
        // Transfer and blanket points are added only for non-zero lengths; end positions are
        // measured from the begin as TotalLength minus the lengths.
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.TransferLengthBegin, tendonCalculationGeometry.TransmissionLengthBegin + tendonCalculationGeometry.BlanketedLengthBegin);
      }
      if (!tendonCalculationGeometry.TransmissionLengthEnd.IsZero())
      {
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.TransferLengthEnd, tendonCalculationGeometry.TotalLength - tendonCalculationGeometry.TransmissionLengthEnd - tendonCalculationGeometry.BlanketedLengthEnd);
      }
      if (!tendonCalculationGeometry.BlanketedLengthBegin.IsZero())
      {
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.BlanketedLengthBegin, tendonCalculationGeometry.BlanketedLengthBegin);
      }
      if (!tendonCalculationGeometry.BlanketedLengthEnd.IsZero())
      {
        tendonResult.AddCharacteristicPointValue(CharacteristicPoint.BlanketedLengthEnd, tendonCalculationGeometry.TotalLength - tendonCalculationGeometry.BlanketedLengthEnd);
      }
    }

    #region Unit Tests Support

    /// <summary>
    /// These expose values of the stressing-bed loss helper directly and read pretensionedLoss
    /// without a null check.
    /// </summary>
    public double GetStressingBedDeformationLoss()
    {
      return pretensionedLoss.CalculateDeformationStressingBedLoss();
    }

    public double GetStressingBedTemperatureLoss()
    {
      return pretensionedLoss.CalculateChangeTemperatureLoss();
    }

    public double GetStressingBedAnchorageSetLoss()
    {
      return pretensionedLoss.CalculateAnchorageSetLoss();
    }

    public IStressingProcedureType GetStressingBedStressingProcedure()
    {
      return pretensionedLoss.StressingProcedure;
    }

    public double GetStressingBedDurationOfKeepingStress()
    {
      return pretensionedLoss.DurationOfKeepingStress;
    }

    public double GetStressingBedDurationOfShortTermRelaxation()
    {
      return pretensionedLoss.DurationOfShortTermRelaxation;
    }

    public double GetStressingBedPercentageOfRelaxation()
    {
      return pretensionedLoss.PercentageOfRelaxation;
    }

    public TypeOfRelaxationCalculation GetStressingBedRelaxationCalcuation()
    {
      return pretensionedLoss.RelaxationCalulation;
    }

    #endregion Unit Tests Support

    #endregion Public methods

    #region Protected methods

    /// <summary>
    /// Shared input checks for subclasses to call from CheckData. Negative friction or unintended
    /// angular change fails, within small tolerances. A skips the end anchorage-set check and B
    /// skips the begin check; BandA and AandB check both.
    /// </summary>
    protected bool BaseCheckData()
    {
      if ((TendonCalculationData.FrictionCoefficient.IsLesser(0, 1e-6) ||
        TendonCalculationData.UnintendedAngularChangePerUnit.IsLesser(0, 1e-8)))
      {
        return false;
      }
      // can't have negative Anchorage Set and anchorage set
      bool checkEndValues = TendonCalculationData.Indication != TendonIndication.A;
      bool checkBeginValue = TendonCalculationData.Indication != TendonIndication.B;
      if (checkBeginValue && TendonCalculationData.AnchorageSetBegin.IsLesser(0, 1e-6))
      {
        return false;
      }
      if (checkEndValues && TendonCalculationData.AnchorageSetEnd.IsLesser(0, 1e-6))
      {
        return false;
      }

      return true;
    }

    #endregion Protected methods

    #region Private methods

    private void CreateRelaxationLoss(ILossesCalculationSetup calculationSetup)
    {
      // The tendon data must also implement ITendon; otherwise the as-cast yields null and reading
      // Material throws.
      IMatPrestressSteel materialTendon = (tendonCalculationData as ITendon).Material;
      relaxationLoss = GALVENO.Services.Prestress.RelaxationLoss.Create(materialTendon, calculationSetup);
    }

    /// <summary>
    /// The cross-section is taken from the begin of the first element of the first allocated 1D
    /// member. It stays null when any link in that chain is missing, and the stressing-bed helper
    /// is built either way.
    /// </summary>
    private void CreateStressingBedLoss(IPretensionedCalculationData pretensionedCalculationData)
    {
      ITendon tendon = (tendonCalculationData as ITendon);
      IMatPrestressSteel material = tendon.Material;
      ITendonSolverData tsd = tendon as ITendonSolverData;
      ICrossSection solvedCrossSection = null;
      if (tsd != null)
      {
        IMember1D member = tsd.Allocation.FirstOrDefault() as IMember1D;
        if (member != null)
        {
          IElement1D element = member.Elements1D.FirstOrDefault();
          if (element != null)
          {
            solvedCrossSection = element.CrossSectionBegin;
          }
        }
      }

      pretensionedLoss = PretensionedLoss.Create(tendon, solvedCrossSection, pretensionedCalculationData);
    }

    private void CreateCalculationGeometry(double deltaAngle, double maxLength)
    {
      tendonCalculationGeometry = new TendonCalculationGeometry(tendonCalculationData, deltaAngle, maxLength);
      // An invalid geometry sets Error and a geometry message here; FillResult then stops before
      // writing losses.
      if (!tendonCalculationGeometry.IsValid)
      {
        errorInfo = Resources.TendonGeometryInvalid;
        typeErrorInfo = TypeErrorInfo.TendonGeometry;
        result = CheckResult.Error;
      }
    }

    private void CreateFrictionCalculationService(ILossesCalculationSetup calculationSetup)
    {
      frictionCalculationService = new FrictionCalculationService(tendonCalculationData, calculationSetup);
    }

    private void CreateInfo()
    {
      // Both lists start empty, so FillResult can iterate listInfo without a null check.
      listInfo = new List<string>();
      listInfo.Clear();

      listInfoRelaxationOnly = new List<string>();
      ListInfoRelaxationOnly.Clear();
    }

    private void CalculateElongation(ITendonResult tendonResult)
    {
      // The choice depends on the result's tendon type, not on the tendon data held here.
      if (tendonResult.Tendon is IPretensionedTendon)
      {
        this.CalculatePreTenElongation(tendonResult);
        return;
      }

      this.CalculatePostTenElongation(tendonResult);
    }

    private void CalculatePostTenElongation(ITendonResult tendonResult)
    {
      double eForResultPart1 = 0;// - tendon strain

      // Trapezoidal integration of transfer strain along the points. Example: points 10 apart with
      // strains 0.006 and 0.004 add (0.010) * 5 = 0.05. Fewer than two points give zero.
      for (int inxLastPoint = 1; inxLastPoint < tendonResult.ListShortTermLosses.Count; inxLastPoint++)
      {
        double lenseg = Math.Abs(tendonResult.ListShortTermLosses[inxLastPoint].Point.Position - tendonResult.ListShortTermLosses[inxLastPoint - 1].Point.Position);
        eForResultPart1 += (tendonResult.ListShortTermLosses[inxLastPoint].EpsilonTransfer + tendonResult.ListShortTermLosses[inxLastPoint - 1].EpsilonTransfer) * (lenseg / 2);
      }
      double eForResult = eForResultPart1;
      // The before-transfer value adds the anchorage set of each stressed end; TendonElongation
      // keeps the bare strain integral.
      switch (TendonCalculationData.Indication)
      {
        case TendonIndication.A:
          eForResult += TendonCalculationData.AnchorageSetBegin;
          break;
        case TendonIndication.B:
          eForResult += TendonCalculationData.AnchorageSetEnd;
          break;
        case TendonIndication.BandA:
        case TendonIndication.AandB:
          eForResult += TendonCalculationData.AnchorageSetBegin;
          eForResult += TendonCalculationData.AnchorageSetEnd;
          break;
      }
      (tendonResult as TendonResult).TendonElongation = eForResultPart1;
      (tendonResult as TendonResult).TendonElongationBeforeTransfer = eForResult;
    }

    private void CalculatePreTenElongation(ITendonResult tendonResult)
    {
      double eForResult = 0;
      double eForResultPart1 = 0;      // return strain in tendon
      // Both values stay zero without a stressing-bed helper; otherwise the bed's anchorage set is
      // removed for TendonElongation.
      if (pretensionedLoss != null)
      {
        eForResult = pretensionedLoss.CalculateElongation();
        eForResultPart1 = eForResult - pretensionedLoss.AnchorageSet;
      }
      (tendonResult as TendonResult).TendonElongation = eForResultPart1;
      (tendonResult as TendonResult).TendonElongationBeforeTransfer = eForResult;
    }

    private void FillGeometryInformation(ITendonResult tendonResult)
    {
      double turn = CalculationGeometry.TotalAngleChange;
      double lengthS = 0;
      double lengthC = 0;
      double minRad = double.MaxValue;

      // Line segments count as straight and every other segment type counts as curved.
      foreach (LineInfo info in CalculationGeometry.ListLineInfo)
      {
        if (info.Type == GALVENO.Geometry3D.SegmentType.Line)
        {
          lengthS += info.Length;
        }
        else
        {
          lengthC += info.Length;
          // Only curvatures strictly between 0 and 100, within tolerance, give a radius. Example:
          // curvatures 0.002 and 0.005 give radii 500 and 200, so 200 is kept.
          if (info.Curvature.IsGreater(0, 1e-10) && info.Curvature.IsLesser(100, 1e-10))
          {
            minRad = Math.Min(minRad, 1 / info.Curvature);
          }
        }
      }

      // When no curvature qualified, the minimum radius is reported as 0 rather than
      // double.MaxValue.
      if (minRad.IsEqual(double.MaxValue, 0.1))
      {
        minRad = 0;
      }
      (tendonResult as TendonResult).CurveLength = lengthC;
      (tendonResult as TendonResult).StraightLength = lengthS;
      (tendonResult as TendonResult).MinRadius = minRad;
      (tendonResult as TendonResult).AngleTurn = turn;
    }
    #endregion Private methods
  }
}
