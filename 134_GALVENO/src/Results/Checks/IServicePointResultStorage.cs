using GALVENO.Results.Checks;
using System.Linq;

namespace GALVENO.Results.Checks
{
  /// <summary>
  /// Per model item storage of check results, either for one section or for all load cases of a
  /// section.
  /// </summary>
  public interface IServicePointResultStorage
  {
    /// <summary>
    /// Get or crreate a storage fo results in the section.
    /// </summary>
    /// <param name="createNew">Tells to create a new one if it does not exist.</param>
    IResultInSectionProvider GetResultsInSection(GALVENO.DataModel.IModelItem item, bool createNew = false);

    /// <summary>
    /// Get stored results for all case sectiones.
    /// </summary>
    /// <param name="createNew">Tells to create a new one if it does not exist.</param>
    IResultInSectionCaseProvider GetResultsInSectionCase(GALVENO.DataModel.IModelItem item, bool createNew = false);

    /// <summary>
    /// Returns true if exists
    /// </summary>
    bool AreResult(GALVENO.DataModel.IModelItem item);

    /// <summary>
    /// Removes check results from storage 
    /// </summary>
    bool Remove(GALVENO.DataModel.IModelItem item);
  }
}
