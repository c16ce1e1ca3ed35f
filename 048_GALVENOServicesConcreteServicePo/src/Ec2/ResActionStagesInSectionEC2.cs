using GALVENO.Results.Checks;
using System;
using GALVENO.Services.Setup.Concrete;
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
  /// <summary>
  /// The action stages in section results designed for EC2.
  /// </summary>
  [Serializable]
  public class ResActionStagesInSectionEC2 : ResActionStagesInSection
  {
    /// <summary>
    /// A public parameterless constructor is required for XML serialization to create instances
    /// when reading results back.
    /// </summary>
    public ResActionStagesInSectionEC2() : base()
    {
    }
  }
}
