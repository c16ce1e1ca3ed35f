using System.Collections.Generic;

namespace SyneLin.MprlService.ConversionTable
{
  /// <summary>
  /// The name conversion tables of the library by the name they are asked for ("Default" ...).
  /// </summary>
  public interface IMprlConversionTablesIndex
  {
    IDictionary<string, IMprlNameConversionTable> Index { get; }
  }

  /// <summary>
  /// Gives the other names an item may have in the library (e.g. "S235" -> "S 235").
  /// </summary>
  public interface IMprlNameConversionTable
  {
    /// <summary>True when at least one row converts the name; alternativeNames then holds the names.</summary>
    bool TryConvertName( string elementName, ref string[ ] alternativeNames );
  }
}
