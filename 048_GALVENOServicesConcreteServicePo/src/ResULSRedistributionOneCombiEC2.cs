using System;
using System.Xml.Serialization;
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup.Concrete.Ec2;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{


  /// <summary>
  /// The redistribution ULS results for a particular single combination.
  /// </summary>
  [Serializable]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "It is what it is.")]
  [System.Diagnostics.DebuggerDisplay("ULS RedistributionEC2 Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
  public class ResULSRedistributionOneCombiEC2 : ResULSRedistributionOneCombi
  {
    /// <summary>
    /// Code type used for estimation of ULS results for one combination.
    /// </summary>
    [XmlIgnore]
    public EC2CodeType CodeType { get; internal set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResULSRedistributionOneCombi"/> class.
    /// </summary>
    public ResULSRedistributionOneCombiEC2()
    {
      // Sets the model type explicitly to the enum's zero value, so the instance does not depend
      // on what the base constructor assigned.
      this.ModelTypeTot = default(ReinfSectModelType);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResULSRedistributionOneCombi"/> class.
    /// </summary>
    /// <param name="combiType">Combination type.</param>
    /// <param name="time">The time of the loading (days).</param>
    /// <param name="checkAngle">
    /// The angle between the horizontal axes and the plane (in radians) for biaxial bending results. 
    /// Set to <see cref="null"/> if external depth data is provided.
    /// </param>
    public ResULSRedistributionOneCombiEC2(CombinationType combiType, double time, double? checkAngle) : 
      base(combiType, time, checkAngle, null)
    {
      // Same explicit reset as in the parameterless constructor. The base constructor receives
      // null for its last argument.
      this.ModelTypeTot = default(ReinfSectModelType);
    }

    /// <summary>
    /// Update results from the EC2 concrete setup.
    /// </summary>
    /// <param name="concSetup">The concrete analysis setup data.</param>
    /// <param name="notInputCombination">notInputCombination<see cref="NotInputCombination"/>if combination and result for it is not in input data.</param>
    public override IResOneCombiBase UpdateResults(Setup.Concrete.IConcSetup concSetup, NotInputCombination notInputCombination = NotInputCombination.False)
    {
      // The setup must implement IConcSetupECEN. Otherwise the cast yields null and the reads of
      // CalculationRuleType and CodeType below throw.
      var concSetupEC2 = concSetup as IConcSetupECEN;
      this.NotInputCombinations = notInputCombination;
      // The calculation rule type is copied only for a failed result. A passed or other result
      // keeps whatever value it already had.
      if (this.Result == CheckResult.Failed)
      {
        this.CalculationRuleType = concSetupEC2.CalculationRuleType;
      }

      // CodeType is marked XmlIgnore, so it is not restored by deserialization. This call must run
      // again after loading to set it.
      this.CodeType = concSetupEC2.CodeType;
      // Returns this same instance, updated in place, rather than a copy.
      return this;
    }
  }
}
