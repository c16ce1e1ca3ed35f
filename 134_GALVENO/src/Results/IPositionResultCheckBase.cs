using GALVENO.Results.Checks;
using System.Linq;

namespace GALVENO.Results
{
  /// <summary>
  /// Position result from any check
  /// </summary>
  public interface IPositionResultCheckBase
  {
    /// <summary>
    /// Gets the position of the result.
    /// </summary>
    /// <param name="pos">Position</param>
    void GetPosition(ref double pos);
  }
}
