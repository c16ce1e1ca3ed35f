using System;

namespace GALVENO.Results.Checks
{
  /// <summary>
  /// Information about stored results (result may exists where is no resultCheck2D
  /// </summary>
  public interface IListChildResultCheckBase
  {

    /// <summary>
    /// Get results for all nested checks. Creates new objects.
    /// </summary>
    void GetAllObjects(ref System.Collections.ArrayList listOut,CheckType typeofCheck);
    /// <summary>
    /// Same as the CheckType overload, but the check is selected by Guid; results are appended to
    /// listOut.
    /// </summary>
    void GetAllObjects(ref System.Collections.ArrayList listOut, System.Guid typeofCheck);
  }
}
