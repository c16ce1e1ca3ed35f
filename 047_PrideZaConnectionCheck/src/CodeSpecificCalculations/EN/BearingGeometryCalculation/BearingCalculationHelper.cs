/*
 * Builds a closed polyline that approximates an ellipse in 3D. It samples points at equal steps of
 * the parametric angle in the local XY plane, maps each point to global coordinates through the
 * supplied matrix, and then links each point to the next, with the last point joined back to the
 * first.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN.BearingGeometryCalculation
{
    /// <summary>
    /// Bearing Calculation Helper
    /// </summary>
    public static class BearingCalculationHelper
    {
        /// <summary>
        /// GetDiscreteEllipsePolyline
        /// </summary>
        /// <param name="lcsMatrix"> lcsMatrix. </param>
        /// <param name="radiusA"> radiusA. </param>
        /// <param name="radiusB"> radiusB. </param>
        /// <param name="discretizationAngleInDeg"> discretizationAngleInDeg. </param>
        /// <returns> CI.Geometry3D.IPolyLine3D. </returns>
        public static IPolyLine3D GetDiscreteEllipsePolyline(IMatrix44 lcsMatrix, double radiusA, double radiusB, double discretizationAngleInDeg = 10)
        {
            double discretizationAngle = discretizationAngleInDeg * Math.PI / 180;
            // The count is rounded up, so a step that does not divide 360 still covers the full
            // turn. With 10° there are 36 points. With 7° there are ceil(51.43) = 52 points, the
            // last at 357°, and the closing segment spans only 3°.
            int numberOfPoints = (int)Math.Ceiling(360 / discretizationAngleInDeg);
            IList<IPoint3D> points = new List<IPoint3D>();
            for (int i = 0; i < numberOfPoints; i++)
            {
                // Parametric ellipse x = a·cos t, y = b·sin t at z = 0, so radiusA lies on the
                // local X axis and radiusB on the local Y axis.
                double x = radiusA * Math.Cos(i * discretizationAngle);
                double y = radiusB * Math.Sin(i * discretizationAngle);
                points.Add(lcsMatrix.TransformToGCS(new Point3D(x, y, 0)));
            }

            IList<ISegment3D> lineSegments = new List<ISegment3D>();
            for (int i = 0; i < points.Count; i++)
            {
                // The last index wraps to 0, which closes the loop, so there are as many segments
                // as points.
                int n = i == (points.Count - 1) ? 0 : i + 1;
                lineSegments.Add(new LineSegment3D(points[i], points[n]));
            }

            return new PolyLine3D(lineSegments);
        }
    }
}
