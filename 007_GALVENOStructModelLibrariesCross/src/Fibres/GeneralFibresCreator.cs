/*
 * Places stress-recovery fibres on the outline vertices of each cross-section component, plus up
 * to four points where lines through the centroid leave the section, and then fills each fibre's
 * stress coefficients. GetFibres only collects positions. CalculateStressCoefficientsInFibres
 * gathers the component geometries into one region list and runs the open-section routine on every
 * fibre. That routine computes normal-stress coefficients, shear coefficients from a horizontal
 * and a vertical cut through the fibre, and a torsion coefficient from the longer chord the fibre
 * ends. A closed-section variant replaces the torsion step with a cell-area formula, and both
 * variants use FindIntersectionForFibre to decide whether a fibre sits at the end of a chord.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.StructModel.Libraries.CrossSection.Fibres;

// ReSharper disable once CheckNamespace
namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
    /// <summary>
    /// Fibres creator class for any cross-sections
    /// </summary>
    class GeneralFibresCreator : ICssFibresCreator
    {
        /// <summary>
        /// Fibres creator
        /// </summary>
        /// <param name="css">CrossSection</param>
        /// <returns>List of fibres</returns>
        public virtual IList<ICssFibre> GetFibres(ICrossSection css)
        {
            var characteristics = new Region2DCharacteristics();

            // Create fibre at any vertex of component polygons
            IList<ICssFibre> fibres = new List<ICssFibre>();
            // Fibres are appended component by component, each outline contributing its start
            // point first and then the end point of every segment in order.
            foreach (ICssComponent component in css.Components.Items)
            {
                IPolyLine2D outline = component.Geometry.Outline;
                fibres.Add(PunctualFibre.Create(outline.StartPoint));
                foreach (ISegment2D seg in outline.Segments)
                {
                    fibres.Add(PunctualFibre.Create(seg.EndPoint));
                }
            }

            // The centroid-axis fibres are appended after all vertex fibres, so up to four of them
            // sit at the end of the list.
            AddCentroidalAxisFibres(css, fibres);

            return fibres;
        }

        /// <summary>
        /// Fibre Coefficints
        /// </summary>
        /// <param name="fibres">List of fibres</param>
        /// <param name="css">CrossSection</param>
        public virtual void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
        {
            // The region list holds every component, so each cut in the per-fibre calculation
            // integrates over the whole section, not just the component the fibre came from.
            IList<IRegion2D> regions = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                regions.Add(component.Geometry);
            }

            for (int i = 0, fibresCount = fibres.Count; i < fibresCount; i++)
            {
                ICssFibre fibre = fibres[i];
                // Every fibre goes through the open-section routine here; the closed-section
                // routine is not called from this method.
                CalculateStressCoefficientsOfOpenCss(fibre, css, regions, 9999.9);
            }
        }

        /// <summary>
        /// Stress coefficients of open cross-sections
        /// </summary>
        /// <param name="fibre">Fibre</param>
        /// <param name="css">Cross-section</param>
        /// <param name="regions">Regions</param>
        /// <param name="defaultThickness">max thickness</param>
        public void CalculateStressCoefficientsOfOpenCss(ICssFibre fibre, ICrossSection css, IList<IRegion2D> regions, double defaultThickness)
        {
            // Normal-stress coefficients depend only on the fibre position and the section
            // characteristics, so they are set before any cut is made.
            StressPointCalculator.CalculateNormalStressInPoint(fibre, css.CssCharact);

            // Find intersection with the same Y coordinate as fibre (using horizontal line Y = _currentFibre.Y)
            var cut = new Cut(new LorvaVelPoint2D(fibre.Position.X, fibre.Position.Y), new LorvaVelVector2D(1, 0), IntegrationSide.Right);
            // With Direction.Y, TauYCoeff becomes the static moment Sx of the part on the cut's
            // integration side, shifted to the centroid, divided by Ix times the total cut length
            // over all regions.
            StressPointCalculator.CalculateJourawskiShear(fibre, regions, css.CssCharact, cut, StressPointCalculator.Direction.Y);

            Tuple<Point, Point> intersectionPoints = FindIntersectionForFibre(regions, cut, fibre);
            double maxThickness = 0;
            // If no chord on the horizontal line starts or ends at the fibre, the shear just
            // written is discarded. The reset must come after the shear call because that call
            // always writes TauYCoeff.
            if (intersectionPoints == null)
            {
                fibre.TauYCoeff = 0;
            }
            else
            {
                // Intersection length - intersection between component and horizontal line y = Y of the fibre
                var intersection = new Vector(intersectionPoints.Item2.X - intersectionPoints.Item1.X, intersectionPoints.Item2.Y - intersectionPoints.Item1.Y);
                // The chord length is the first thickness candidate; for a fibre at a flange tip
                // it is the flange width along that line.
                maxThickness = intersection.Length;
            }

            // Make vertical line at X = _currentFibre.X
            cut = new Cut(new LorvaVelPoint2D(fibre.Position.X, fibre.Position.Y), new LorvaVelVector2D(0, 1), IntegrationSide.Right);
            // With Direction.X, the vertical cut sets TauXCoeff to Sy divided by Iy times the cut
            // length, and the same zeroing rule follows.
            StressPointCalculator.CalculateJourawskiShear(fibre, regions, css.CssCharact, cut, StressPointCalculator.Direction.X);

            intersectionPoints = FindIntersectionForFibre(regions, cut, fibre);
            if (intersectionPoints == null)
            {
                fibre.TauXCoeff = 0;
            }
            else
            {
                // Intersection length - intersection between component and vertical line x = X of the fibre
                var intersection = new Vector(intersectionPoints.Item2.X - intersectionPoints.Item1.X, intersectionPoints.Item2.Y - intersectionPoints.Item1.Y);
                // Keeps the longer of the two chords; for example, a horizontal chord of 200 and a
                // vertical chord of 12 give a thickness of 200.
                maxThickness = Math.Max(maxThickness, intersection.Length);
            }

            // TauTCoeff becomes maxThickness / It, so it is 0 when the fibre ends neither chord.
            StressPointCalculator.CalculateTorsionStressInPointForOpenCss(fibre, maxThickness, css.CssCharact);
        }

        /// <summary>
        /// Stress coefficients of closed sections
        /// </summary>
        /// <param name="fibre">Fibre</param>
        /// <param name="css">Cross-section</param>
        /// <param name="regions">Regions</param>
        /// <param name="cellArea">Cell area</param>
        /// <param name="defaultThickness">Max thickness</param>
        public void CalculateStressCoefficientsOfClosedSection(ICssFibre fibre, ICrossSection css, IList<IRegion2D> regions, double cellArea, double defaultThickness)
        {
            StressPointCalculator.CalculateNormalStressInPoint(fibre, css.CssCharact);

            // Find intersection with the same Y coordinate as fibre (using horizontal line Y = _currentFibre.Y)
            var cut = new Cut(new LorvaVelPoint2D(fibre.Position.X, fibre.Position.Y), new LorvaVelVector2D(1, 0), IntegrationSide.Right);
            StressPointCalculator.CalculateJourawskiShear(fibre, regions, css.CssCharact, cut, StressPointCalculator.Direction.Y);

            Tuple<Point, Point> intersectionPoints = FindIntersectionForFibre(regions, cut, fibre);
            double maxThickness = 0;
            if (intersectionPoints == null)
            {
                fibre.TauYCoeff = 0;
            }
            else
            {
                // Intersection length - intersection between component and horizontal line y = Y of the fibre
                var intersection = new Vector(intersectionPoints.Item2.X - intersectionPoints.Item1.X, intersectionPoints.Item2.Y - intersectionPoints.Item1.Y);
                maxThickness = intersection.Length;
            }

            // Make vertical line at X = _currentFibre.X
            cut = new Cut(new LorvaVelPoint2D(fibre.Position.X, fibre.Position.Y), new LorvaVelVector2D(0, 1), IntegrationSide.Right);
            StressPointCalculator.CalculateJourawskiShear(fibre, regions, css.CssCharact, cut, StressPointCalculator.Direction.X);

            intersectionPoints = FindIntersectionForFibre(regions, cut, fibre);
            if (intersectionPoints == null)
            {
                fibre.TauXCoeff = 0;
            }
            else
            {
                // Intersection length - intersection between component and vertical line x = X of the fibre
                var intersection = new Vector(intersectionPoints.Item2.X - intersectionPoints.Item1.X, intersectionPoints.Item2.Y - intersectionPoints.Item1.Y);
                maxThickness = Math.Max(maxThickness, intersection.Length);
            }

            // When neither chord was found or both are shorter than 0.0001, defaultThickness is
            // used instead, so the divisor below does not become zero through the thickness.
            if (maxThickness.IsZero(0.0001))
            {
                maxThickness = defaultThickness;
            }

            // For example, a cellArea of 5000 and a thickness of 10 give 1 / (2·5000·10) = 1e-5.
            // This overwrites TauTCoeff directly, without the It-based open-section formula.
            double tauTCoef = 1 / (2 * cellArea * maxThickness);
            fibre.TauTCoeff = tauTCoef;
        }

        /// <summary>
        /// Intersection between region and cut (Tuple the first item is left, right is the second one)
        /// </summary>
        /// <param name="regions">Regions</param>
        /// <param name="cut">Cut</param>
        /// <param name="fibre">Fibre</param>
        /// <returns>Intersection points</returns>
        public Tuple<Point, Point> FindIntersectionForFibre(IList<IRegion2D> regions, Cut cut, ICssFibre fibre)
        {
            // Null from the intersection query means there are no chords, and null is passed on to
            // the caller.
            IList<Tuple<Point, Point>> intersectionPaths = Region2DCharacteristics.GetIntersections(regions, cut, false);
            if (intersectionPaths == null)
            {
                return null;
            }

            for (int j1 = 0, intersectionPathsCount = intersectionPaths.Count; j1 < intersectionPathsCount; j1++)
            {
                Tuple<Point, Point> intersectionPoints = intersectionPaths[j1];
                // The first chord with either end within 0.0001 of the fibre is returned. A fibre
                // lying strictly inside a chord, or on none, gets null, which callers treat as "no
                // shear along this line".
                if (intersectionPoints.Item1.IsEqualWithTolerance((Point)fibre.Position, 0.0001))
                {
                    return intersectionPoints;
                }

                if (intersectionPoints.Item2.IsEqualWithTolerance((Point)fibre.Position, 0.0001))
                {
                    return intersectionPoints;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds fibres with 0 normal stress at CssCharactcenter
        /// </summary>
        /// <param name="css">CrossSection</param>
        /// <param name="fibres">List of fibres</param>
        public void AddCentroidalAxisFibres(ICrossSection css, IList<ICssFibre> fibres)
        {
            IList<IRegion2D> regions = new List<IRegion2D>(css.Components.Items.Count);
            foreach (ICssComponent component in css.Components.Items)
            {
                regions.Add(component.Geometry);
            }

            // The horizontal line runs through the centroid in both directions (Through), so
            // chords on either side of it are returned.
            var cutX = new Cut(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy), DirectionType.Through, new LorvaVelVector2D(1, 0), IntegrationSide.Right);
            IList<Tuple<Point, Point>> points = Region2DCharacteristics.GetIntersections(regions, cutX, false);
            // The sentinels start at ±9E+99 so the first chord end examined always replaces them.
            LorvaVelPoint2D maxIntersectionX = (LorvaVelPoint2D)new Point(-9E+99, 0);
            LorvaVelPoint2D minExtremX = (LorvaVelPoint2D)new Point(9E+99, 0);
            if (points.Count > 0)
            {
                foreach (Tuple<Point, Point> point in points)
                {
                    // The >= comparison lets a later end with the same X replace an earlier one,
                    // so on ties the last end seen supplies both X and Y.
                    if (point.Item1.X >= maxIntersectionX.X)
                    {
                        maxIntersectionX.X = point.Item1.X;
                        maxIntersectionX.Y = point.Item1.Y;
                    }

                    if (point.Item2.X >= maxIntersectionX.X)
                    {
                        maxIntersectionX.X = point.Item2.X;
                        maxIntersectionX.Y = point.Item2.Y;
                    }

                    if (point.Item1.X <= minExtremX.X)
                    {
                        minExtremX.X = point.Item1.X;
                        minExtremX.Y = point.Item1.Y;
                    }

                    if (point.Item2.X <= minExtremX.X)
                    {
                        minExtremX.X = point.Item2.X;
                        minExtremX.Y = point.Item2.Y;
                    }
                }

                // Adds the two extreme ends. For example, chords [-50, -5] and [5, 50] produce
                // fibres at X = 50 and X = -50. Nothing is added when the line crosses no region.
                fibres.Add(PunctualFibre.Create(maxIntersectionX));
                fibres.Add(PunctualFibre.Create(minExtremX));
            }

            // The vertical line through the centroid is treated the same way, with extremes chosen
            // by Y instead of X.
            var cutY = new Cut(new LorvaVelPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy), DirectionType.Through, new LorvaVelVector2D(0, 1), IntegrationSide.Right);
            points = Region2DCharacteristics.GetIntersections(regions, cutY, false);
            LorvaVelPoint2D maxIntersectionY = (LorvaVelPoint2D)new Point(0, -9E+99);
            LorvaVelPoint2D minExtremeY = (LorvaVelPoint2D)new Point(0, 9E+99);
            if (points.Count > 0)
            {
                foreach (Tuple<Point, Point> point in points)
                {
                    if (point.Item1.Y >= maxIntersectionY.Y)
                    {
                        maxIntersectionY.X = point.Item1.X;
                        maxIntersectionY.Y = point.Item1.Y;
                    }

                    if (point.Item2.Y >= maxIntersectionY.Y)
                    {
                        maxIntersectionY.X = point.Item2.X;
                        maxIntersectionY.Y = point.Item2.Y;
                    }

                    if (point.Item1.Y <= minExtremeY.Y)
                    {
                        minExtremeY.X = point.Item1.X;
                        minExtremeY.Y = point.Item1.Y;
                    }

                    if (point.Item2.Y <= minExtremeY.Y)
                    {
                        minExtremeY.X = point.Item2.X;
                        minExtremeY.Y = point.Item2.Y;
                    }
                }

                fibres.Add(PunctualFibre.Create(maxIntersectionY));
                fibres.Add(PunctualFibre.Create(minExtremeY));
            }
        }
    }
}
