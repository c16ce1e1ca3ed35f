namespace Dormebex.NUtilLibrary
{
   /// <summary>
   /// Compression of a serialised picture: zlib (written as a gzip stream), LZMA (not supported by
   /// the CSG serialisation), or none.
   /// </summary>
   public enum BinaryCompress
   {
      eNone,
      eZLib,
      eLZMA
   }

   /// <summary>Kind of the geometry object a CSG component stands for.</summary>
   public enum eGeometryObjects
   {
      ePGOInvalid
   }

   /// <summary>Boolean operator of a CSG component.</summary>
   public enum eCSGOperator
   {
      eCSGOperatorInvalid
   }
}
