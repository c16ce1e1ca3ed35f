using System;

namespace Dormebex.NUtilLibrary
{
   /// <summary>
   /// An element given as a polyhedron, kept beside the CSG objects of a union object
   /// (CBaseCSG_Union_Object.Polyeder_Objects) and copied with it.
   /// </summary>
   [Serializable]
   public class CBaseElementPolyeder : ICloneable
   {
      public virtual object Clone()
      {
         return MemberwiseClone();
      }
   }
}
