/*
 * Pairs a Ratio and a FinalRelaxation with a list of IRatioDeltatTable entries; sorting uses Ratio
 * only, and null or other types throw ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.Material
{
  public class RatioRelaxationTable : DataModel.PersistentBase, IComparable, IRatioRelaxationTable
  {
    public double Ratio { get; set; }
    public double FinalRelaxation { get; set; }
    readonly IList<IRatioDeltatTable> deltatTable = new List<IRatioDeltatTable>();

    /// <summary>
    /// Returns the same readonly list instance each time, so callers add entries to it directly.
    /// </summary>
    public IList<IRatioDeltatTable> DeltatTable { get { return(deltatTable); } }

    public int CompareTo(object obj)
    {
      if (obj is RatioRelaxationTable b)
      {
        return Ratio.CompareTo(b.Ratio);
      }

      throw new ArgumentException("object is not A RatioRelaxationTable");
    }
  }
}
