namespace AnalysisModelCreator
{
    using GALVENO;
    using GALVENO.Geometry2D;
    using GALVENO.ServiceTypes.Concrete;
    using GALVENO.Services.Concrete.ReinforcedSection;
    using System;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Implementation class of reinforcement diagram.
    /// </summary>
    public class ReinforcementDiagram : IReinforcementDiagram
    {
        private IPolygon2D diagram;
        /// <summary>
        /// The index of yield point in the diagram for the tension direction.
        /// </summary>
        private int yieldPointTensionInx;
        /// <summary>
        /// The index of yield point in the diagram for the compression direction.
        /// </summary>
        private int yieldPointCompressionInx;

        public ReinforcementDiagram(IPolygon2D diagram, int yieldPointTensionInx, int yieldPointCompressionInx)
        {
            // Keeps its own copy of the polygon, because GetYieldStressStrainInxs may insert
            // points into it.
            this.diagram = new Polygon2D(diagram);
            this.yieldPointTensionInx = yieldPointTensionInx;
            this.yieldPointCompressionInx = yieldPointCompressionInx;
        }

        /// <summary>
        /// Indices are matched by stress (Y) within 0.1; tension takes the first such point from the
        /// start, compression the matching point nearest in strain to the given one; -1 is kept when
        /// no point matches, and the yield properties then compute it on first use.
        /// </summary>
        public static ReinforcementDiagram CreateReinforcementDiagram(IPolygon2D diagram, Point yieldPointTension, Point yieldPointCompression)
        {
            int yppTensionInx = -1;
            int yppCompressionInx = -1;

            for (int i = 0; i < diagram.Count; i++)
            {
                if (yppTensionInx < 0)
                {
                    if (yieldPointTension.Y.IsEqual(diagram[i].Y, 0.1))
                    {
                        yppTensionInx = i;
                    }
                }

                if (yieldPointCompression.Y.IsEqual(diagram[i].Y, 0.1))
                {
                    if (yppCompressionInx < 0 || Math.Abs(diagram[i].X - yieldPointCompression.X) < Math.Abs(diagram[yppCompressionInx].X - yieldPointCompression.X))
                    {
                        yppCompressionInx = i;
                    }
                }
            }

            return new ReinforcementDiagram(diagram, yppTensionInx, yppCompressionInx);
        }

        /// <summary>
        /// Gets strain - stress polygon.
        /// </summary>
        public IPolygon2D Diagram
        {
            get { return this.diagram; }
        }

        public int YieldPointTensionInx
        {
            get { return this.yieldPointTensionInx; }
        }

        public int YieldPointCompressionInx
        {
            get { return this.yieldPointCompressionInx; }
        }

        /// <summary>
        /// Gets point [x;σ ] at yield point in the tension part of the diagram.
        /// </summary>
        public Point YieldPointTension
        {
            get
            {
                // The lazy search finds both indices at once; only the one still unset is taken,
                // and an index given at construction is found again at its point, which the
                // search may have moved.
                if (this.yieldPointTensionInx < 0)
                {
                    Point cmpPt = this.yieldPointCompressionInx >= 0 ? this.diagram[this.yieldPointCompressionInx] : new Point();
                    GetYieldStressStrainInxs(out this.yieldPointTensionInx, out int cmp);
                    if (this.yieldPointCompressionInx < 0)
                    {
                        this.yieldPointCompressionInx = cmp;
                    }
                    else
                    {
                        this.yieldPointCompressionInx = this.diagram.IndexOf(cmpPt);
                    }
                }

                // If the search found nothing, the index stays -1 and this indexer call is made
                // with -1.
                return this.diagram[this.yieldPointTensionInx];
            }
        }

        /// <summary>
        /// Modulus of elasticity: the slope of the diagram up to the yield point in tension.
        /// </summary>
        public double E => YieldPointTension.Y / YieldPointTension.X;

        /// <summary>
        /// Gets point [x;σ ] at yield point in the compression part of the diagram.
        /// </summary>
        public Point YieldPointCompression
        {
            get 
            {
                if (this.yieldPointCompressionInx < 0)
                {
                    Point tensPt = this.yieldPointTensionInx >= 0 ? this.diagram[this.yieldPointTensionInx] : new Point();
                    GetYieldStressStrainInxs(out int tens, out this.yieldPointCompressionInx);
                    if (this.yieldPointTensionInx < 0)
                    {
                        this.yieldPointTensionInx = tens;
                    }
                    else
                    {
                        this.yieldPointTensionInx = this.diagram.IndexOf(tensPt);
                    }
                }

                return this.diagram[this.yieldPointCompressionInx];
            }
        }

        /// <summary>
        /// Gets point [x;σ] at max strain and stress in the diagram.
        /// </summary>
        public Point MaxPointTension
        {
            get
            {
                // An empty diagram gives the point (0,0) rather than failing.
                if (this.diagram == null || this.diagram.Count == 0)
                {
                    return new Point();
                }

                // Assumes points run from most compressive to most tensile strain, so the last
                // point is the tension end.
                return this.diagram.Last();
            }
        }

        /// <summary>
        /// Gets point [x;σ] at minimum strain and stress in the diagram.
        /// </summary>
        public Point MinPointCompression
        {
            get
            {
                if (this.diagram == null || this.diagram.Count == 0)
                {
                    return new Point();
                }

                return this.diagram[0];
            }
        }

        /// <summary>
        /// Returns strain for the given stress.
        /// </summary>
        /// <param name="stress">Stress for which the value of strain is needed.</param>
        /// <returns>Strain or NaN if the stress is out of the diagram domain.</returns>
        public double GetStrainValue(double stress)
        {
            if (this.diagram == null || this.diagram.Count == 0)
            {
                return double.NaN;
            }

            Rect boundingBox = this.diagram.Bounds;

            // Horizontal ray starting at twice the left bound, so it begins left of the polygon
            // when that bound is negative.
            Point stressPoint = new Point(boundingBox.Left * 2, stress);
            Vector stressDirection = new Vector(1.0, 0.0);

            Point prevPoint = this.diagram[0];
            for (int i = 1; i < this.diagram.Count; i++)
            {
                Point strPoint = this.diagram[i];
                // The stress must lie between consecutive point stresses in rising order; on a
                // falling segment no match is found there. The first matching segment wins, so a
                // stress level reached twice returns the smaller strain.
                if (stressPoint.Y.IsGreaterOrEqual(prevPoint.Y, 1e-10) && stressPoint.Y.IsLesserOrEqual(strPoint.Y, 1e-10))
                {
                    // Find intersection of stress line an the edge
                    // Call low level function
                    Point intersectionPoint = GeomTools2D.LineIntersection(stressPoint, stressDirection, prevPoint, strPoint - prevPoint);
                    return intersectionPoint.X;
                }

                prevPoint = strPoint;
            }

            return double.NaN;
        }

        /// <summary>
        /// Returns stress for the given strain.
        /// </summary>
        /// <param name="strain">Strain for which the value of stress is needed.</param>
        /// <returns>Stress or NaN if the strain is out of the diagram domain.</returns>
        public double GetStressValue(double strain)
        {
            if (this.diagram == null || this.diagram.Count == 0)
            {
                return double.NaN;
            }

            Rect boundingBox = this.diagram.Bounds;

            // Vertical line through the given strain; only its X matters for the intersection with
            // the segment.
            Point strainPoint = new Point(strain, boundingBox.Top);
            Vector stressDirection = new Vector(0.0, 1.0);

            Point prevPoint = this.diagram[0];

            for (int i = 1; i < this.diagram.Count; i++)
            {
                Point stressPoint = this.diagram[i];
                // Strain within 1e-10 of a point counts as inside, so an exact vertex strain still
                // hits the segment.
                if (strainPoint.X.IsGreaterOrEqual(prevPoint.X, 1e-10) && strainPoint.X.IsLesserOrEqual(stressPoint.X, 1e-10))
                {
                    // Find intersection of stress line an the edge
                    // Call low level function
                    Point intersectionPoint = GeomTools2D.LineIntersection(strainPoint, stressDirection, prevPoint, stressPoint - prevPoint);
                    return intersectionPoint.Y;
                }

                prevPoint = stressPoint;
            }

            return double.NaN;
        }

        /// <summary>
        /// Finds yield points by the 0.2% offset rule: a line through strain ±0.002 parallel to the
        /// first branch from the origin is cut with the diagram. This can insert the cut point into
        /// the diagram, moving later indices.
        /// </summary>
        private void GetYieldStressStrainInxs(out int tensionInx, out int compressionInx)
        {
            tensionInx = -1;
            compressionInx = -1;

            double yieldStress = 0.0;
            double minWidth = 0.0;

            if (this.diagram == null || this.diagram.Count == 0)
            {
                return;
            }
            Rect boundingBox = this.diagram.Bounds;
            // The origin must be a point within 1e-7 of (0,0). If there is none, FirstOrDefault
            // gives (0,0), IndexOf gives -1, and the tension search then starts at index 0.
            Point origin = this.diagram.FirstOrDefault(it => it.X.IsZero(0.0000001) && it.Y.IsZero(0.0000001));
            int originInx = this.diagram.IndexOf(origin);

            if (originInx < this.diagram.Count - 1)
            {
                // Find yield stress + 0.2% residual strain according to EN 1992-1-1
                Point tensPoint1 = this.diagram[originInx + 1];
                Vector m1 = tensPoint1 - origin;
                // A vertical first branch has no elastic slope to use for the offset line.
                if (m1.X.IsZero(1e-9))
                {
                    throw new DivideByZeroException("No function of s-s diagram");
                }

                yieldStress = tensPoint1.Y;
                tensionInx = originInx + 1;
                m1.Normalize();
                Point rideTens = new Point(0.002, 0.0);
                // Offset line direction: the normalized elastic slope scaled by twice the bottom
                // bound, giving a long segment to cut.
                Vector stresDirTens = m1 * boundingBox.Bottom * 2;
                for (int i = originInx + 2; i < this.diagram.Count; i++)
                {
                    Point tensPoint = this.diagram[i - 1];
                    Point tensPoint2 = this.diagram[i];
                    Vector m = tensPoint2 - tensPoint;

                    // Until a cut is found, tensionInx follows the highest stress seen so far,
                    // which is the fallback if no cut exists.
                    if (tensPoint2.Y > yieldStress)
                    {
                        yieldStress = tensPoint2.Y;
                        tensionInx = i;
                    }

                    if (tensPoint.Y > yieldStress)
                    {
                        yieldStress = tensPoint.Y;
                        tensionInx = i - 1;
                    }

                    Point pt = new Point();
                    var res = GeomTools2D.LineIntersection(rideTens, stresDirTens, tensPoint, m, ref pt, 1e-12);
                    if (res == IntersectionInfo.Intersect)
                    {
                        // A cut within 5% of the segment length of a point snaps to that point
                        // instead of adding one. Example: segment length 0.01, cut 0.0004 from its
                        // start gives i - 1.
                        if ((pt - tensPoint).Length <= m.Length * 0.05)
                        {
                            tensionInx = i - 1;
                            break;
                        }

                        if ((tensPoint2 - pt).Length <= m.Length * 0.05)
                        {
                            tensionInx = i;
                            break;
                        }

                        // Otherwise the cut point is added, so the diagram grows by one point.
                        this.diagram.Insert(i, pt);
                        tensionInx = i;
                        break;
                    }
                }
            }

            if (originInx > 0)
            {
                // Find yield stress + 0.2% residual strain according to EN 1992-1-1
                Point compPoint1 = this.diagram[originInx - 1];
                Vector m1 = compPoint1 - origin;
                if (m1.X.IsZero(1e-9))
                {
                    throw new DivideByZeroException("No function of s-s diagram");
                }

                minWidth = compPoint1.Y;
                compressionInx = originInx - 1;
                m1.Normalize();
                Point rideComp = new Point(-0.002, 0.0);
                // Compression mirrors tension: offset at -0.002, and the direction is scaled by
                // the negated top bound.
                Vector stresDirComp = m1 * -boundingBox.Top * 2;
                for (int i = originInx - 2; i >= 0; i--)
                {
                    Point compPoint1_1 = this.diagram[i + 1];
                    Point compPoint = this.diagram[i];
                    Vector m = compPoint - compPoint1_1;

                    // minWidth holds the lowest (most compressive) stress seen, the fallback when
                    // no cut exists.
                    if (compPoint.Y < minWidth)
                    {
                        minWidth = compPoint.Y;
                        compressionInx = i;
                    }

                    if (compPoint1_1.Y < minWidth)
                    {
                        minWidth = compPoint1_1.Y;
                        compressionInx = i + 1;
                    }

                    Point pt = new Point();
                    var res = GeomTools2D.LineIntersection(rideComp, stresDirComp, compPoint1_1, m, ref pt, 1e-12);
                    if (res == IntersectionInfo.Intersect)
                    {
                        if ((pt - compPoint1_1).Length <= m.Length * 0.05)
                        {
                            compressionInx = i + 1;
                            break;
                        }

                        if ((compPoint - pt).Length <= m.Length * 0.05)
                        {
                            compressionInx = i;
                            break;
                        }

                        // The insert is before the origin, so tension indices found earlier in
                        // this call shift up by one.
                        this.diagram.Insert(i + 1, pt);
                        if (tensionInx >= 0)
                        {
                            tensionInx++;
                        }

                        compressionInx = i + 1;
                        break;
                    }
                }
            }
        }
    }
}
