using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck
{
    public static class AnchorGeometryExtensions
    {
        /// <summary>
        /// A polar grid: three or more anchors on one circle about their centre that are not laid
        /// out in rows and columns (a rectangular grid of n rows and m columns has n·m anchors).
        /// </summary>
        public static bool IsGridPolar(this IList<AnchorGeometry> anchorGeoms)
        {
            if (anchorGeoms == null || anchorGeoms.Count < 3)
            {
                return false;
            }

            var points = anchorGeoms.Select(a => a.Anchor.PositionInGrid).ToList();
            double cx = points.Average(p => p.X), cy = points.Average(p => p.Y);
            var radii = points.Select(p => Math.Sqrt((p.X - cx) * (p.X - cx) + (p.Y - cy) * (p.Y - cy))).ToList();
            double radius = radii.Average();
            double tolerance = 1e-6 * Math.Max(radius, 1e-3);
            if (radius <= tolerance || radii.Any(r => Math.Abs(r - radius) > tolerance))
            {
                return false;
            }

            int columns = Distinct(points.Select(p => p.X), tolerance);
            int rows = Distinct(points.Select(p => p.Y), tolerance);
            return columns * rows != points.Count;
        }

        private static int Distinct(IEnumerable<double> values, double tolerance)
        {
            int count = 0;
            double last = double.NegativeInfinity;
            foreach (var value in values.OrderBy(v => v))
            {
                if (value - last > tolerance)
                {
                    count++;
                    last = value;
                }
            }

            return count;
        }
    }
}
