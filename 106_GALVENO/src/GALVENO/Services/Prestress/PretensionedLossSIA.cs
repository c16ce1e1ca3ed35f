/*
 * Computes SIA-specific stress losses and related values for a pretensioned tendon: stressing-bed
 * deformation, temperature change, anchorage set, transmission length and elongation. Each method
 * reads the stressing bed or concrete setup from the shared calculation data and casts it to its
 * SIA interface. Most of them return 0.0 when that data is absent or of another kind, so a non-SIA
 * setup adds no loss. Losses are returned as negative stress changes scaled by the base class's E.
 */
using GALVENO.Common.Prestress;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Prestress
{
  /// <summary>
  /// Calcualtion according to SIA (swiss codes)
  /// </summary>
  internal class PretensionedLossSIA : PretensionedLoss
  {
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="tendon">Tendon</param>
    /// <param name="crossSection">Crossection</param>
    /// <param name="pretensionedCalculationData">Calculation data</param>
    public PretensionedLossSIA(ITendon tendon, ICrossSection crossSection, IPretensionedCalculationData pretensionedCalculationData)
      : base(tendon, crossSection, pretensionedCalculationData)
    { }

    /// <summary>
    /// Calculates stressing bed Delta Sigma deformation
    /// </summary>
    /// <returns>The calculated value</returns>
    internal override double CalculateDeformationStressingBedLoss()
    {
      // Missing data, a non-SIA bed, a disabled deformation option, fewer than one unit and a
      // non-positive unit length all give no loss rather than an error.
      if (this.PretensionedCalculationData == null)
      {
        return 0.0;
      }

      IStressingBedSIA stressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedSIA;
      if (stressingBed == null)
      {
        return 0.0;
      }

      if (!stressingBed.DeformationCalculation)
      {
        return 0.0;
      }

      double unitShortening = stressingBed.ShorteningStressingBedDueStressingAllPrestressingUnits;
      int nPrestressingUnit = stressingBed.NumberOfPrestressingUnits;
      double dl = stressingBed.LengthPrestressingUnits;

      // The bed's own unit count is used only by other definition modes; Group and Strand replace
      // it with the base class's GetAllGroup or GetAllStrands result.
      switch (stressingBed.DefiningNumberOfUnits)
      {
        case TypeOfDefiningNumberOfUnits.Group:
          nPrestressingUnit = GetAllGroup();
          break;

        case TypeOfDefiningNumberOfUnits.Strand:
          nPrestressingUnit = GetAllStrands();
          break;
      }

      if (nPrestressingUnit < 1)
      {
        return 0.0;
      }

      if (dl.IsLesserOrEqual(0.0))
      {
        return 0.0;
      }

      // The loss is -E·u·(n-1)/(2·dl·n), so a single unit gives zero. Example: E=195000, u=2, n=4
      // and dl=100000 give -195000·2·3/800000 = -1.4625.
      return -E * unitShortening * (nPrestressingUnit - 1) / (dl * nPrestressingUnit * 2);
    }

    /// <summary>
    /// Calculates temperature-change Delta Sigma
    /// </summary>
    /// <returns>Calculated value of the change </returns>
    internal override double CalculateChangeTemperatureLoss()
    {
      if (this.PretensionedCalculationData == null)
      {
        return 0.0;
      }

      // thermal coefficient of expansion for concrete
      double alpha = 12e-06;

      // The default coefficient above is replaced by the member concrete's own value whenever a
      // material is present.
      IMatConcrete concrete = this.MemberMaterial;
      if (concrete != null)
      {
        alpha = concrete.ThermalExpansion;
      }

      IStressingBedSIA stressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedSIA;
      if (stressingBed == null)
      {
        return 0.0;
      }

      if (!stressingBed.TemperatureCalculation)
      {
        return 0.0;
      }

      double a = stressingBed.TemperatureCoeff;
      double tmax = stressingBed.TemperatureTmax;
      double t0 = stressingBed.TemperatureT0;

      // A bed that warms (Tmax above T0) gives a negative change, and one that cools gives a
      // positive change. Example: a=0.5, E=195000, alpha=1e-5 and Tmax-T0=40 give -39.
      double sig = -1 * a * E * alpha * (tmax - t0);

      return sig;
    }

    /// <summary>
    /// Calculates the transmission length
    /// </summary>
    /// <param name="stress">Stress of the tendon</param>
    /// <param name="transmissionLength">Transmission length</param>
    /// <returns>Calculated value</returns>
    internal override double CalculateTransmissionLength(double stress, out ITransmissionLength transmissionLength)
    {
      // The out object is created before any early return, so callers always receive a
      // TransmissionLengthSIA, left unfilled when the method returns 0.0.
      transmissionLength = new TransmissionLengthSIA();
      if (this.PretensionedCalculationData == null)
      {
        return 0.0;
      }

      IConcSetupSIA concDesignSetup = this.PretensionedCalculationData.ConcreteSetup as IConcSetupSIA;
      if (concDesignSetup == null)
      {
        return 0.0;
      }

      if (this.MemberMaterial == null)
      {
        return 0.0;
      }

      TransmissionLengthSIA calc = transmissionLength as TransmissionLengthSIA;
      double gammaC = concDesignSetup.GammaC;
      // An age within 1e-9 of zero is replaced by the fixed default 259200 before the concrete's
      // time-dependent tensile strength is evaluated.
      double age = this.PretensionedCalculationData.AgeOfMember.IsZero(1e-9) ? 259200 : this.PretensionedCalculationData.AgeOfMember;
      double fctmt = (this.MemberMaterial as IMatConcreteSIA).Fctm_t(age);
      double fctm = (this.MemberMaterial as IMatConcreteSIA).Fctm;

      calc.Gammac = gammaC;
      calc.Ap = this.PrestressingMaterial.Area;
      calc.Fctmt = fctmt;
      calc.Fctm = fctm;
      calc.Sigmap0 = stress;

      // TransmissionLengthSIA derives Lbd0 from GammaC, the tendon area, both tensile strengths
      // and the stress set above; the filled object also goes back through the out parameter.
      return calc.Lbd0;
    }

    /// <summary>
    /// Calculates anchorage set Delta Sigma
    /// </summary>
    /// <returns>Calculated value</returns>
    internal override double CalculateAnchorageSetLoss()
    {
      double sigmaA = 0.0;

      IStressingBedSIA stressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedSIA;
      if (stressingBed == null)
      {
        return sigmaA;
      }

      if (stressingBed.LengthPrestressingUnits.IsZero())
      {
        return sigmaA;
      }

      // The slip is spread over the whole unit length as a strain and multiplied by E. Example:
      // set 5, E=195000 and length 100000 give -9.75. A zero length returns earlier, which avoids
      // the division.
      sigmaA = -(stressingBed.AnchorageSet * E) / stressingBed.LengthPrestressingUnits;

      return sigmaA;
    }

    /// <summary>
    /// Gets the anchorage set
    /// </summary>
    /// <returns>Anchorage set</returns>
    internal override double GetAnchorageSet()
    {
      IStressingBedSIA stressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedSIA;
      if (stressingBed == null)
      {
        return 0.0;
      }

      return stressingBed.AnchorageSet;
    }

    /// <summary>
    /// Calculates elongation of the tendon when intial tension is applied
    /// </summary>
    /// <returns>Calculated elongation dl</returns>
    internal override double CalculateElongation()
    {
      // The length is the bed's unit length for an SIA bed; otherwise it is the summed length of
      // the tendon's final geometry polylines.
      double length = 0.0;

      IStressingBedSIA stressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedSIA;
      if (stressingBed != null)
      {
        length = stressingBed.LengthPrestressingUnits;
      }
      else
      {
        foreach (var pl in this.Tendon.Geometry.FinalGeometry)
        {
          length += pl.GetLength();
        }
      }

      ITendonCalculationData tendonData = this.Tendon as ITendonCalculationData;
      // Elastic elongation sigma/E·L. Example: stress 1400, E=195000 and length 100000 give about
      // 717.9.
      return tendonData.InitialStressBegin / E * length;
    }
  }
}
