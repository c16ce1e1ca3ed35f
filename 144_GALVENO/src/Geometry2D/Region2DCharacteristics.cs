/*
 * Computes cross-section characteristics of regions by turning each region into a polygon and
 * passing it to Polygon2DCharacteristics. The polygon is integrated over the whole region, over
 * the part on one side of a cut line, or over a strip between two projected bounds. Every instance
 * Calculate overload goes through CreateDiscretizedGeometry, so DiscretizationAngle governs all of
 * them. The full-region path then adds shear areas, shear centre, section moduli, torsional
 * constant and painting surface from separate calculators. The static methods measure how much of
 * a cut line lies inside the regions: they pair consecutive intersection points and keep the pairs
 * whose midpoint is inside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GALVENO.Geometry2D.Characteristics;

namespace GALVENO.Geometry2D
{
    public class Region2DCharacteristics
    {
        public Region2DCharacteristics()
        {
            // Default value passed to the discretization as DiscretizationParam.Angle; it can be
            // changed through the property before any Calculate call.
            DiscretizationAngle = 5;
        }

        /// <summary>
        /// Gets or sets the discretization angle.
        /// </summary>
        public double DiscretizationAngle { get; set; }

        /// <summary>
        /// Calculates the line integral intersection with regions.
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <param name="cut">The cut.</param>
        /// <returns></returns>
        public static double CalculateCutLength(IEnumerable<IRegion2D> regions, ICut cut, bool includeEdges = false)
        {
            // A null result means the locator found no intersections, and a single intersection
            // gives an empty list, so both cases end up as length 0.
            IList<Tuple<Point, Point>> intersections = GetIntersections(regions, cut, includeEdges);
            if (intersections != null)
            {
                double length = 0;
                foreach (Tuple<Point, Point> p in intersections)
                {
                    length += new Vector(p.Item2.X - p.Item1.X, p.Item2.Y - p.Item1.Y).Length;
                }

                return length;
            }

            return 0;
        }

        public static IList<Tuple<Point, Point>> GetIntersections(IEnumerable<IRegion2D> regions, ICut cut, bool includeEdges = false)
        {
            Point line = cut.Point;
            Vector dir = cut.Direction;

            IntersectionLocator2D locator = new IntersectionLocator2D();
            // Points are used in the order the locator returns them, and each neighbouring pair is
            // a candidate segment of the cut line.
            List<Point> list = locator.Find(regions, ref line, ref dir).Select(c => c.Intersection).ToList();
            if (list != null && list.Count > 0)
            {
                IList<Tuple<Point, Point>> lines = new List<Tuple<Point, Point>>();

                PointInsideRegion2D insideRegion = new PointInsideRegion2D(regions);

                // Starting at 1 pairs each point with the one before it, so n points give n - 1
                // candidate segments.
                for (int i = 1; i < list.Count; i++)
                {
                    Tuple<Point, Point> tPointPoint = new Tuple<Point, Point>(list[i - 1], list[i]);
                    Point p = new Point((tPointPoint.Item1.X + tPointPoint.Item2.X)/2, (tPointPoint.Item1.Y + tPointPoint.Item2.Y)/2);
                    // The midpoint decides whether the candidate lies inside a region or in a gap
                    // between regions or holes.
                    if (insideRegion.IsInside(ref p, 1e-12))
                    {
                        if (includeEdges)
                        {
                            lines.Add(tPointPoint);
                        }
                        else
                        {
                            // Without edges, a segment lying along a region boundary must be
                            // rejected: its midpoint is inside within tolerance, but points 1e-5
                            // to either side of the line are not both inside.
                            Matrix mat = new Matrix();
                            // Rotating by the angle from (0, 1) to dir maps the local x axis onto
                            // the normal of the cut, so the two test points below sit on either
                            // side of the line through p.
                            double angle = Vector.AngleBetween(new Vector(0, 1), dir);
                            mat.Rotate(angle);
                            mat.Translate(p.X, p.Y);

                            Point p1 = mat.Transform(new Point(-1e-5, 0));
                            Point p2 = mat.Transform(new Point(1e-5, 0));
                            if (insideRegion.IsInside(ref p1, 1e-12) && insideRegion.IsInside(ref p2, 1e-12))
                            {
                                lines.Add(tPointPoint);
                            }
                        }
                    }
                }

                return lines;
            }

            return null;
        }

        /// <summary>
        /// Calculates the specified regions.
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <returns></returns>
        public Characteristics.Characteristics Calculate(IEnumerable<IRegion2D> regions)
        {
            // Per-region results are summed with Add; an empty sequence returns a new, default
            // Characteristics.
            Characteristics.Characteristics allChars = new Characteristics.Characteristics();

            foreach (IRegion2D region in regions)
            {
                allChars.Add(Calculate(region));
            }

            return allChars;
        }

        /// <summary>
        /// Calculates the specified region.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <returns></returns>
        public Characteristics.Characteristics Calculate(IRegion2D region)
        {
            IPolygon2D polygon = CreateDiscretizedGeometry(region);

            Characteristics.Characteristics chars = new Characteristics.Characteristics();
            // Accumulates the whole-polygon integrals (area, static moments, moments of inertia)
            // into chars, which the steps below then use.
            Polygon2DCharacteristics.Calculate(polygon, ref chars);
            
            // --> Calculate Shear area

            double alpha = 0;
            double kappa = 0;
            ShapeShearAreaCalculator.CalculateShearArea(region, chars, ref alpha, ref kappa);
            // Mixes the two shear values through chars.Alpha: with Alpha = 0, Av1 = alpha and Av2
            // = kappa; with Alpha = π/2 they swap.
            chars.Av1 = alpha * Math.Pow(Math.Cos(chars.Alpha), 2) + kappa * Math.Pow(Math.Sin(chars.Alpha), 2);
            chars.Av2 = alpha * Math.Pow(Math.Sin(chars.Alpha), 2) + kappa * Math.Pow(Math.Cos(chars.Alpha), 2);

            double x0 = 0, y0 = 0;
            // The shear centre is found from the region, its centroid and the same polygon used
            // above.
            ShearCentreCalculator.CalculateSCForRegion2D(region, new IdaComPoint2D(chars.Cgx, chars.Cgy), polygon, ref x0, ref y0);
            chars.x0 = x0;
            chars.y0 = y0;

            // Both calculators below get this same interface reference, taken after the shear
            // values are set; chars is replaced by each returned object, so what remains is the
            // value TorsionalConstantCalculator returns.
            var iCssCharacteristics = (ICssCharacteristics) chars;

            chars = (Characteristics.Characteristics) SectionModulusCalculator.CalculateSectionModulus(region, iCssCharacteristics);
            chars = (Characteristics.Characteristics) TorsionalConstantCalculator.CalculateTorsionalConstant(region, iCssCharacteristics);

            // calculating of painted surface which is important for corrosion calculation
            if (region.Outline != null)
                chars.PaintingSurface = region.Outline.Length; // curve length

            return chars;
        }

        /// <summary>
        /// Calculates the specified region.
        /// </summary>
        /// <param name="region">The regions.</param>
        /// <param name="cut">The cut.</param>
        /// <returns></returns>
        public Characteristics.Characteristics Calculate(IEnumerable<IRegion2D> regions, ICut cut)
        {
            Characteristics.Characteristics allChars = new Characteristics.Characteristics();

            foreach (IRegion2D region in regions)
            {
                allChars.Add(Calculate(region, cut));
            }

            return allChars;
        }

        /// <summary>
        /// Calculates the specified geometry and
        /// returns the characteristics representing 
        /// result of the calculation.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <param name="cut">The cut.</param>
        /// <returns></returns>
        public Characteristics.Characteristics Calculate(IRegion2D region, ICut cut)
        {
            IPolygon2D polygon = CreateDiscretizedGeometry(region);

            Characteristics.Characteristics chars = new Characteristics.Characteristics();
            // Only the part of the polygon on the side given by cut.Side is integrated; chars
            // keeps its default values if the polygon has fewer than two points or no part lies on
            // that side.
            Polygon2DCharacteristics.Calculate(polygon, cut, ref chars);

            return chars;
        }

        /// <summary>
        /// Calculates the specified geometry and
        /// returns the characteristics representing 
        /// result of the calculation.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <param name="dirX">The dir X.</param>
        /// <param name="maxX">The max X.</param>
        /// <param name="minX">The min X.</param>
        /// <returns></returns>
        public Characteristics.Characteristics Calculate(IRegion2D region, Vector dirX, double maxX, double minX)
        {
            IPolygon2D polygon = CreateDiscretizedGeometry(region);

            Characteristics.Characteristics chars = new Characteristics.Characteristics();
            // Integrates only the strip whose projection on dirX lies between minX and maxX; the
            // bounds may be given in either order because the polygon routine swaps them.
            Polygon2DCharacteristics.Calculate(polygon, dirX, maxX, minX, ref chars);

            return chars;
        }

        /// <summary>
        /// Create discretized geometry, i.e. polygonal approximation of the specified region geometry.
        /// </summary>
        /// <param name="region">The region.</param>
        /// <returns></returns>
        public IPolygon2D CreateDiscretizedGeometry(IRegion2D region)
        {
            // Only the angle comes from this instance; the tile settings are the same for every
            // call.
            var para = new GeomTools2D.DiscretizationParam()
                           {
                               Angle = DiscretizationAngle,
                               LengthOfTile = double.MaxValue,
                               NumberOfTiles = 1
                           };

            return GeomTools2D.Convert2DRegionToPolygon(region, para);
        }
    }
}
