/*
 * Finds the centroids of polygon shapes by integrating under each edge. Openings are removed by
 * subtracting their area-weighted moments, and two parts can be combined, optionally weighted by
 * the ratio of their materials' moduli. A region can also be shifted so that its centroid lies at
 * the origin. The per-polyline integral feeds the shape-with-openings method, which in turn feeds
 * both the two-part combination and the in-place move.
 */
namespace GALVENO.Geometry2D.Shapes
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public class ShapeHelper
    {
        /// <summary>
        /// Posune obrys a otvory region2D o zadany vektor
        /// </summary>
        /// <param name="region2D"></param>
        /// <param name="vector"></param>
        public static void MoveRegion2D(IRegion2D region2D, Vector vector)
        {
            // The outline and every opening are replaced with newly built polylines, so references
            // to the old polyline objects no longer follow the region.
            region2D.Outline = MovePolyline(region2D.Outline, vector);
            if (region2D.Openings != null)
            {
                for (int i = 0; i < region2D.Openings.Count; i++)
                {
                    region2D.Openings[i] = MovePolyline(region2D.Openings[i], vector);
                }
            }
        }

        private static IPolyLine2D MovePolyline(IPolyLine2D outline, Vector vector)
        {
            // The copy keeps the Id, but each segment becomes a LineSegment2D that holds only its
            // shifted end point.
            var result = new PolyLine2D(outline.Segments.Count) { Id = outline.Id };
            // The loop runs Count+1 times: pass 0 handles the start point, and pass i handles the
            // end of segment i-1.
            for (int i = 0; i <= outline.Segments.Count; i++)
            {
                if (i == 0)
                {
                    // Points are shifted by the negative of the vector, so passing in a centroid
                    // brings that centroid to (0,0).
                    result.StartPoint = outline.StartPoint - vector;
                }
                else
                {
                    Point p = (Point)(outline.Segments[i - 1].EndPoint - vector);                    
                    result.Segments.Add(new LineSegment2D(p));
                }
            }

            return result;
        }

        /// <summary>
        /// Vypocita tezistovou osu pro region2D a tezistovou osu vychzi okrajovaho polygonu a otvoru.
        /// </summary>
        /// <param name="region2D"></param>
        public static void CalculateGeometricalCharacteristicsShapeAndOpenings(IRegion2D region2D)
        {
            var vector = CalculateGeometricalCharacteristicsShapeAndOpenings(region2D.Outline, region2D.Openings, out double __);

            // The centroid is computed for the outline minus its openings, and the region is then
            // moved so that this point sits at the origin.
            MoveRegion2D(region2D, vector);
        }

        /// <summary>
        /// Vypocte vektor teziste a plochu tvaru s odectenim otvoru.
        /// </summary>
        /// <param name="regions2D"></param>
        /// <param name="openings"></param>
        /// <param name="area"></param>
        private static Vector CalculateGeometricalCharacteristicsShapeAndOpenings(IPolyLine2D regions2D, IList<IPolyLine2D> openings, out double area)
        {
            var vector = CalculateGeometricalCharacteristics(regions2D, out area);
            // First moments (area times centroid coordinate) can be added and subtracted directly,
            // unlike centroids.
            var momentYShape = area * vector.Y;
            var momentXShape = area * vector.X;
            if (openings != null)
            {
                foreach (var item in openings)
                {
                    double subArea;
                    var v = CalculateGeometricalCharacteristics(item, out subArea);
                    // For example, an outline of area 4 with centroid (1,1) and one opening of
                    // area 1 at (0.5,0.5) give area 3 and moments 3.5, so the centroid is (7/6,
                    // 7/6).
                    area -= subArea;
                    momentYShape -= (subArea * v.Y);
                    momentXShape -= (subArea * v.X);
                }
            }

            double centerY = momentYShape / area;
            var resultVector = new Vector(momentXShape / area, centerY);
            return resultVector;
        }

        public static Vector CalculateGeometricalCharacteristics(Regions2D regions2D)
        {
            var vector = CalculateGeometricalCharacteristicsShapeAndOpenings(regions2D.CrossSection_1stPart.Outline, regions2D.CrossSection_1stPart.Openings, out var area1);
            var vector2 = CalculateGeometricalCharacteristicsShapeAndOpenings(regions2D.CrossSection_2ndPart.Outline, regions2D.CrossSection_2ndPart.Openings, out var area2);
            double YPos = 0;
            double XPos = 0;

            if (regions2D.Material_1stPart != null && regions2D.Material_2ndPart != null)
            {
                //// prevod na ocel
                double Emat = regions2D.Material_1stPart.E;
                // The second part's area is scaled by E2/E1. For example, area1 10 at Y 0 and
                // area2 5 at Y 4 with a ratio of 2 give YPos (0+40)/(10+10) = 2.
                double nuMat = regions2D.Material_2ndPart.E / Emat;
                double M1 = vector.Y * area1;
                double M2 = vector2.Y * area2 * nuMat;
                double M1x = vector.X * area1;
                double M2x = vector2.X * area2 * nuMat;
                YPos = (M1 + M2) / (area1 + (area2 * nuMat));
                XPos = (M1x + M2x) / (area1 + (area2 * nuMat));
            }
            else
            {
                // When either material is missing, the two parts are weighted by plain area.
                double M1 = vector.Y * area1;
                double M2 = vector2.Y * area2;
                double M1x = vector.X * area1;
                double M2x = vector2.X * area2;
                YPos = (M1 + M2) / (area1 + area2);
                XPos = (M1x + M2x) / (area1 + area2);
            }

            var therVector = new Vector(XPos, YPos);
            return therVector;
        }

        /// <summary>
        /// Pracuje s plochou polygonu
        /// </summary>
        /// <param name="polyLine2D"></param>
        /// <returns></returns>
        private static Vector CalculateGeometricalCharacteristics(IPolyLine2D polyLine2D, out double Area)
        {
            Area = 0;
            double YPos = 0;
            double XPos = 0;
            double a = 0;
            double b = 0;
            // Edges run from the start point through each segment end; no closing edge back to the
            // start is added here.
            Point first = (Point)polyLine2D.StartPoint;
            foreach (var item in polyLine2D.Segments)
            {
                var x2 = item.EndPoint.X;
                var x1 = first.X;
                var y2 = item.EndPoint.Y;
                var y1 = first.Y;
                // upravy pri vyskytu dvou bodu stejne X nebo Y.
                if (Extension.IsEqual(y1, y2))
                {
                    // On a horizontal edge the line reduces to y = b.
                    b = y2;
                    a = 0;
                }
                else if (!Extension.IsEqual(x1, x2))
                {
                    // This is the line y = a x + b through both end points.
                    a = (y1 - y2) / (x1 - x2);
                    b = y2 - (x2 * a);
                }

                // plocha
                if (!Extension.IsEqual(x1, x2))
                {
                    // prepracovano binomickou vetou
                    double suma = (-a * Math.Pow(x2, 2) / 2) + (a * Math.Pow(x1, 2) / 2) - (b * x2) + (b * x1);
                    // suma is the integral of a x + b from x2 to x1. Vertical edges add nothing,
                    // and the sign follows the traversal direction, which cancels in the final
                    // division.
                    Area += suma;

                    // vypocet momentu o ose - vychazi ze vzorecku udavaneho v kurzu 001-B05
                    // X=-(c*(xk^2 ) )/2+ (c*(xp^2 ) )/2-d*xk+d*xp 
                    double Mo = ((-Math.Pow(a, 2) * Math.Pow(x2, 3) / 6) + (Math.Pow(a, 2) * Math.Pow(x1, 3) / 6) - (a * b * Math.Pow(x2, 2) / 2) + (a * b * Math.Pow(x1, 2) / 2) - (Math.Pow(b, 2) * x2 / 2) + (Math.Pow(b, 2) * x1 / 2));
                    double MOx = (-a * Math.Pow(x2, 3) / 3) + (a * Math.Pow(x1, 3) / 3) - (b * Math.Pow(x2, 2) / 2) + (b * Math.Pow(x1, 2) / 2);

                    // Mo integrates (a x + b)^2 / 2 and MOx integrates x (a x + b) over the same
                    // span; these give the moments used for the Y and X centroid coordinates.
                    YPos += Mo;
                    XPos += MOx;
                }

                // The current end point becomes the start of the next edge.
                first = (Point)item.EndPoint; // dulezite aby to menilo body
            }

            // For a unit square traced (0,0),(1,0),(1,1),(0,1),(0,0), only the edge from (1,1) to
            // (0,1) contributes: Area 1, Mo 0.5, MOx 0.5, so the centroid is (0.5, 0.5).
            double centerY = YPos / Area;
            var resultVector = new Vector(XPos / Area, centerY);
            return resultVector;
        }
    }
}
