/*
 * Converts a MultiShape into one Path2D by adding each outline and then each opening as a separate
 * polygon built from its point array.
 */
using System;

namespace GALVENO.GiCL2D
{
    public static class ConvertorPath2D
    {
        public static Path2D Convert(MultiShape shp)
        {
            Path2D path = new Path2D();
            foreach (IPolygonReader outline in shp.Outlines)
            {
                path.AddPolygon(new BoxArrayPoint(outline).Value);
            }
            foreach (IPolygonReader opening in shp.Openings)
            {
                path.AddPolygon(new BoxArrayPoint(opening).Value);
            }
            return path;
        }
    }
}
