using System.Runtime.InteropServices;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
  /// <summary>
  /// The document (report) settings of a checked section; kept in its own container of the model
  /// storage.
  /// </summary>
  [Guid("FA550EB9-CB1B-4813-B6BB-E8F98E7A5B3B")]
  public interface ISectionDocumentSetting
  {
  }
}
