using System.Collections;
using System.Collections.Generic;

namespace GALVENO.Results.Checks
{
  /// <summary>
  /// Stores Provider for getting results obtained after calculation.
  /// </summary>
  public interface IResultInSectionCaseProvider : IEnumerable
  {
    /// <summary>
    /// Gets the result storage for specific check.
    /// </summary>
    /// <param name="createNew">Tells to create a new one if does not exist.</param>
    IResultInSectionProvider GetResultsInSection(GALVENO.DataModel.IModelItem item, bool createNew = false);

    /// <summary>
    /// Sets result value for key. Adds or modifies.
    /// </summary>
    void SetResult(GALVENO.DataModel.IModelItem item, IResultCheckBase result);

    /// <summary>
    /// Clears all stored values
    /// </summary>
    void Clear();
  }
}
