using System;
using System.Collections.Generic;

namespace Dormebex.BimPlus.CSG
{
   [Serializable]
   public class CCSG_ParametrizedGeometry : ICloneable
   {
      public List<CCSG_Parametrized_Geometry_Attributes> CSG_ParametrizedGeomAttributes { get; set; }
      private int m_Minor;
      private int m_Major;

      public CCSG_ParametrizedGeometry()
      {
         m_Minor = 1;
         m_Major = 1;
         CSG_ParametrizedGeomAttributes = new List<CCSG_Parametrized_Geometry_Attributes>();
      }

      public CCSG_ParametrizedGeometry(List<CCSG_Parametrized_Geometry_Attributes> atrib)
      {
         m_Minor = 1;
         m_Major = 1;
         CSG_ParametrizedGeomAttributes = atrib;
      }

      public void SetMinorMajor(int minor, int major)
      {
         m_Minor = minor;
         m_Major = major;
      }

      public int Minor
      {
         get { return m_Minor; }
         set { m_Minor = value; }
      }
      public int Major
      {
         get { return m_Major; }
         set { m_Major = value; }
      }

      public object Clone()
      {
         CCSG_ParametrizedGeometry pg = null;
         try
         {
            pg = new CCSG_ParametrizedGeometry();
            pg.m_Minor = this.m_Minor;
            pg.m_Major = this.m_Major;

            for (int i = 0; i < this.CSG_ParametrizedGeomAttributes.Count; i++)
               pg.CSG_ParametrizedGeomAttributes.Add((CCSG_Parametrized_Geometry_Attributes)this.CSG_ParametrizedGeomAttributes[i].Clone());

         }
         catch (Exception ex)
         {
            throw new PPAttribPictureType7Exception("Exception by class CCSG_ParametrizedGeometry clone", ex);
         }
         return pg;
      }
   }

   public class CsgDefinitions
   {
      public const double CsgScale = 1.0003;
   }
}
