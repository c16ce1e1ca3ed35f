/*
 * Pairs a Deltat value with a RelativeRelaxation value and orders instances by Deltat alone;
 * comparing with null or any other type throws ArgumentException.
 */
using System;

namespace GALVENO.StructModel.Libraries.Material
{
  public class RatioDeltatTable : DataModel.PersistentBase, IComparable, IRatioDeltatTable
  {
    public double Deltat { get; set; }

    public double RelativeRelaxation { get; set; }

    public int CompareTo(object obj)
    {
      if (obj is RatioDeltatTable b)
      {
        return Deltat.CompareTo(b.Deltat);
      }

      throw new ArgumentException("object is not A RatioDeltatTable");
    }
  }
}
