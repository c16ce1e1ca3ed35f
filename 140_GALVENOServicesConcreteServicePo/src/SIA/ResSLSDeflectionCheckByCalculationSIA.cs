namespace GALVENO.Services.Concrete.ServicePoint.Results.SIA
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using System.Xml.Serialization;

  using GALVENO.Services.Setup.Concrete.SIA;

  using s = GALVENO.Analysis.DeformationType;

  /// <summary>
  /// The deflection check for SLS according to SIA.
  /// </summary>
  [Serializable, DebuggerDisplay("Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
  public class ResSLSDeflectionCheckByCalculationSIA : ResOneCombiBase, IResSLSDeflectionCheckByCalculationSIA
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ResSLSDeflectionCheckByCalculationSIA"/> class. 
    /// </summary>
    public ResSLSDeflectionCheckByCalculationSIA() 
      : base()
    {
      // The dictionary is not serialized, so after XML deserialization it must be refilled before
      // UpdateResults.
      this.Deformations = new Dictionary<GALVENO.Analysis.DeformationType, GALVENO.Analysis.IDeformations>();
    }

    /// <summary>
    /// The deformations per deformation type.
    /// </summary>
    [XmlIgnore]
    public IDictionary<GALVENO.Analysis.DeformationType,GALVENO.Analysis.IDeformations> Deformations { get; set; }

    /// <summary>
    /// The effective length in y-direction of the column.
    /// </summary>
    public double? leffy { get; set; }

    /// <summary>
    /// The effective length in z-direction of the column.
    /// </summary>
    public double? LeffZ { get; set; }

    /// <summary>
    /// Perform the check operation with the data of a <see cref="IResOneCombiBase"/>.
    /// This function is mainly for checks, where member data has to be fetched from
    /// other member results.
    /// </summary>
    /// <param name="setup"> The actual setup.</param>
    /// <param name="notInputCombination"> Shows if the calculation has been done for the input combination or not.</param>
    /// <returns>Filled member results containing check results</returns>
    public IResOneCombiBase UpdateResults(IConcSetupSIA setup, NotInputCombination notInputCombination = NotInputCombination.No)
    {
      // Init must run first so the base result state is set from the setup before the check value
      // is written.
      this.Init(setup.BaseSetup);

      // Get the deformations of the first order analysis.
      GALVENO.Analysis.IDeformations curvature;
      // Without a curvature entry no check value is set, so CheckValue keeps whatever Init or
      // earlier runs left.
      if( this.Deformations.TryGetValue(s.Curvature, out curvature) )
      {
        // No checks are done for a zero length.
        if(!setup.Storey_Height.IsZero(1e-9))
        {
          // Only the z-direction effective length is used here; a null LeffZ skips the check
          // entirely.
          double? l = this.LeffZ;
          if( l != null)
          {
            l = this.LeffZ;
            // Storey height scales LeffZ to the column: for LeffZ 3.0, storey height 2.5 and
            // XColumnLength 5.0 this gives 3.0 / 2.5 * 5.0 = 6.0.
            double indeformedlength = l.Value / setup.Storey_Height * this.XColumnLength;
            // A zero LeffZ or column length makes this length zero, so the division yields
            // infinity or NaN.
            double curvaturemax = curvature.Max / indeformedlength;

            // Check the magnitude of the calculated deformation.
            this.CheckValue = curvaturemax.Ratio(this.LimitCheckValue);
          }
        }
      }

      return this;
    }
  }
}
