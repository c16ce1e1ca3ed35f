using System;

namespace Dormebex.NUtilLibrary
{
   /// <summary>
   /// A point of an element's geometry (the CSG traces' path and axis points).
   /// </summary>
   [Serializable]
   public class CElementPoint : ICloneable
   {
      public CElementPoint() { }

      public CElementPoint(double x, double y, double z)
      {
         X = x;
         Y = y;
         Z = z;
      }

      public double X { get; set; }
      public double Y { get; set; }
      public double Z { get; set; }

      public virtual object Clone()
      {
         return new CElementPoint(X, Y, Z);
      }
   }
}
