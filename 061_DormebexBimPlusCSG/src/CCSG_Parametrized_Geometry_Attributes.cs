using System;

namespace Dormebex.BimPlus.CSG
{
   /// <summary>
   /// One attribute of a parametrized CSG geometry (CCSG_ParametrizedGeometry), copied with it.
   /// </summary>
   [Serializable]
   public class CCSG_Parametrized_Geometry_Attributes : ICloneable
   {
      public object Clone()
      {
         return MemberwiseClone();
      }
   }
}
