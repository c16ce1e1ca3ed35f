using System;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
  /// <summary>
  /// Result for a check for one verification.
  /// </summary>
  [Serializable]
  public class ResCheckMember : IResultCheckBaseMember
  {
    /// <summary>
    /// Result.
    /// </summary>
    public IResultCheckBase Result { get; set; }

    /// <summary>
    /// Non-conformities.
    /// </summary>
    public INonConformityIssues NonConformities { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResCheckMember"/> class.
    /// </summary>
    public ResCheckMember() : base()
    {
    }
  }
}
