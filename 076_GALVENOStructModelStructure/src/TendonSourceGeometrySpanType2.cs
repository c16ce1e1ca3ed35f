/*
 * Builds the tendon geometry of a span defined by a start, a mid and an end point, and converts it
 * into other span types. GetRealPoints turns the three source points into three plane points, with
 * the mid point's X taken from its horizontal distance settings, and caches them. CreateCurve
 * turns those points into a polyline of optional straight legs and parabolic arcs, caches it in
 * SpanCurve and reports it through InvokeCurveChanged. GetIsValid rebuilds or reuses that curve
 * and requires smooth joints between segments. The split, merge and change methods build new span
 * objects that share this span's reference geometry, projection and points.
 */
using Perst;
using System;
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Geometry2D;
using System.Windows;
using GALVENO.StructModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    [BriviDexIgnoreClass]
    class TendonSourceGeometrySpanType2 : TendonSourceGeometrySpan,
        ITendonSourceGeometrySpanType2
    {
        #region Instances

        /// <summary>
        /// The defining point between StartPoint and EndPoint; it is listed second by GetPoints and
        /// remapped by CreateCopy and ChangeSpanPoints.
        /// </summary>
        private ITendonSourceGeometrySpanPointBase midPoint;

        #endregion

        #region Constructor

        public TendonSourceGeometrySpanType2()
        {
        }

        #endregion

        #region Properties

        public ITendonSourceGeometrySpanPointBase MidPoint
        {
            get { return midPoint; }
            // Routing through SetNewObservedValue with OnPropertyChangedHandler lets changes of
            // the mid point reach the span's own change handling.
            set { this.SetNewObservedValue(value, ref this.midPoint, OnPropertyChangedHandler); }
        }

        #endregion

        #region Methods

        public override void OnLoad()
        {
            base.OnLoad();
            // After loading, the stored mid point gets the span's change handler attached again,
            // matching what the setter does on assignment.
            this.midPoint.AttachObservedValue(this.OnPropertyChangedHandler);
        }

        public override TendonSourceGeometrySpan CreateCopy(IDictionary<ITendonSourceGeometrySpanPointBase, 
            ITendonSourceGeometrySpanPointBase> point2point)
        {
            TendonSourceGeometrySpan copy = base.CreateCopy(point2point) as TendonSourceGeometrySpan;

            ITendonSourceGeometrySpanPointBase newMidPoint;
            // The mid point is replaced only when it is a key in point2point; otherwise the copy
            // keeps whatever mid point base.CreateCopy gave it.
            if (point2point.TryGetValue(midPoint, out newMidPoint))
            {
                (copy as ITendonSourceGeometrySpanType2).MidPoint = newMidPoint;
            }

            return copy;
        }

        protected override SourceGeometrySpanType GetSpanType()
        {
            return SourceGeometrySpanType.Type2;
        }

        protected override IPolyLine2D GetCurve()
        {
            return CreateCurve();
        }

        protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
        {
            // The order start, mid, end matches the order of the three points that GetRealPoints
            // returns.
            List<ITendonSourceGeometrySpanPointBase> points = new List<ITendonSourceGeometrySpanPointBase>();
            points.Add(StartPoint);
            points.Add(MidPoint);
            points.Add(EndPoint);
            return points;
        }

        protected override void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            base.ChangeSpanPoints(point2point);

            ITendonSourceGeometrySpanPointBase newMidPoint;
            // Same rule as in CreateCopy: an unmapped mid point stays unchanged.
            if (point2point.TryGetValue(midPoint, out newMidPoint))
            {
                this.MidPoint = newMidPoint;
            }
        }

        // 3 karakteristicke body nahledu cabky - pocatecni, mezni, koncovy
        protected override IList<Point> GetRealPoints()
        {
            // The points are cached, so later calls return the same list until realPoints is
            // cleared.
            if (this.realPoints != null)
            {
                return this.realPoints;
            }

            this.realPoints = new List<Point>();
            Point pt1 = new Point();
            Point pt2 = new Point();
            Point pt3 = new Point();

            // 1. point
            SetPointVerticalValue(StartPoint, BottomLine.StartPoint.X, ref pt1);

            // 3. point
            SetPointVerticalValue(EndPoint, BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X, ref pt3);

            // lenX is the horizontal extent from the bottom line's start to the end of its last
            // segment; it also converts absolute mid distances into fractions.
            double lenX = BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X - BottomLine.StartPoint.X;
            double value = 0.5; // procentualni urceni polohy - 50 procent
            // A mid point that does not give a horizontal distance keeps value 0.5, so it sits
            // halfway along lenX.
            if (MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                value = (MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistanceValue;
                if (!(MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    // An absolute distance becomes a fraction of lenX. When lenX is at most 1e-5,
                    // the raw value is kept so the code does not divide by almost zero. For
                    // example, lenX 10 and distance 3 give 0.3.
                    value = lenX.IsGreater(0, 1e-05) ? value / lenX : value;
                }

                // Example with a start X of 0, a lenX of 10 and a value of 0.3: from StartPoint
                // gives 3, from SpanCenter gives 0 + 5 + 3 = 8, and from EndPoint gives 10 + 3 =
                // 13, which is then clamped. A value of -0.3 from EndPoint gives 7.
                switch ((MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistance)
                {
                    case HorizontalDistanceFrom.StartPoint:
                        pt2.X = BottomLine.StartPoint.X + lenX * value;
                        break;
                    case HorizontalDistanceFrom.SpanCenter:
                        pt2.X = BottomLine.StartPoint.X + (lenX / 2) + (value * lenX);
                        break;
                    case HorizontalDistanceFrom.EndPoint:
                        pt2.X = BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X + lenX * value;
                        break;
                    default:
                        break;
                }

                // Clamps the mid X into [pt1.X, pt3.X], so the example's 13 becomes 10.
                if (pt2.X.IsLesser(pt1.X, 1e-10))
                {
                    pt2.X = pt1.X;
                }
                else if (pt2.X.IsGreater(pt3.X, 1e-10))
                {
                    pt2.X = pt3.X;
                }
            }
            else
            {
                pt2.X = BottomLine.StartPoint.X + lenX * value;
            }

            // The mid point's vertical settings are applied at the computed X station.
            SetPointVerticalValue(MidPoint, pt2.X, ref pt2);

            // The points are added in the order start, mid, end; CreateCurve reads them by these
            // indexes.
            this.realPoints.Add(pt1);
            this.realPoints.Add(pt2);
            this.realPoints.Add(pt3);

            return this.realPoints;
        }

        protected override bool GetIsValid()
        {
            if (!base.GetIsValid())
            {
                return false;
            }

            // GetCurve returns the cached SpanCurve when there is one, or else builds it.
            IPolyLine2D curveCreated = GetCurve();
            if (curveCreated == null)
            {
                return false;
            }

            if (curveCreated.Length.IsZero(1e-06))
            {
                return false;
            }

            int segCount = curveCreated.Segments.Count;
            if (segCount < 2)
            {
                return false;
            }

            // Checks every joint between neighbouring segments. With the segments line, arc, line,
            // i = 1 compares the end of segment 0 with the start of segment 1, and i = 2 compares
            // segment 1 with segment 2.
            for (int i = 1; i < segCount; i++)
            {
                Point pt;
                if (i > 1)
                {
                    // Segments store only their end points, so the start of segment i-1 is the end
                    // of segment i-2, or the curve start when i is 1.
                    pt = (Point)curveCreated.Segments[i - 2].EndPoint;
                }
                else
                {
                    pt = (Point)Curve.StartPoint;
                }

                Vector tgt1 = curveCreated.Segments[i - 1].GetTangentOnSegment(ref pt, 1);
                pt = (Point)curveCreated.Segments[i - 1].EndPoint;
                Vector tgt2 = curveCreated.Segments[i].GetTangentOnSegment(ref pt, 0);

                // AngleBetween gives the signed angle between the two tangents. Any kink or
                // reversal above 1e-6 makes the span invalid.
                if (!(Vector.AngleBetween(tgt1, tgt2).IsZero(1e-06)))
                {
                    return false;
                }
            }

            return true;
        }

        // lom
        protected override bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
        {
            // The split produces a Type3 span up to a new joint point and a Type4 span after it.
            // Both reuse the reference geometry and projection.
            spanL = new TendonSourceGeometrySpanType3();
            spanR = new TendonSourceGeometrySpanType4();

            spanL.ReferenceGeometry = this.ReferenceGeometry;
            spanR.ReferenceGeometry = this.ReferenceGeometry;

            spanL.StartPoint = this.StartPoint;
            spanR.EndPoint = this.EndPoint;
            spanL.Projection = this.Projection;
            spanR.Projection = this.Projection;

            ITendonSourceGeometrySpanPointBase newPoint = new TendonSourceGeometrySpanPointRadius();
            // The joint point is a radius point that copies the mid point's vertical settings and
            // gets MinRadius 2.
            newPoint.VerticalDistance = MidPoint.VerticalDistance;
            newPoint.VerticalDistanceValue = MidPoint.VerticalDistanceValue;
            (newPoint as TendonSourceGeometrySpanPointRadius).MinRadius = 2E+0;
            // The same joint instance ends the left span and starts the right span. The left span
            // takes the original mid point and the right span takes a clone.
            spanL.EndPoint = newPoint;
            spanR.StartPoint = newPoint;
            (spanL as TendonSourceGeometrySpanType3).MidPoint = this.MidPoint;
            (spanR as TendonSourceGeometrySpanType4).MidPoint = (this.MidPoint as TendonSourceGeometrySpanPointBase).Clone() as TendonSourceGeometrySpanPointBase;

            return true;
        }

        // slij
        protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
        {
            mergedSpan = null;

            // Merging succeeds only with a Type1 or Type2 neighbour. The result keeps this span's
            // start, mid point and projection and takes the neighbour's end point; any other
            // neighbour leaves mergedSpan null.
            if (spanWith is TendonSourceGeometrySpanType1)
            {
                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
                mergedSpan.StartPoint = this.StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint = this.MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = this.Projection;
            }
            else if (spanWith is TendonSourceGeometrySpanType2)
            {
                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
                mergedSpan.StartPoint = this.StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint = this.MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = this.Projection;
            }

            return mergedSpan != null;
        }

        // zmena rezu nabidne jiny zpusob, ale zatim se nijak nepredaji zadne hodnoty
        protected override bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
        {
            newSpan = null;
            // Only Type1 produces a new span, built from this span's start, end, reference
            // geometry and projection. Every other type leaves newSpan null.
            switch (newType)
            {
                case SourceGeometrySpanType.Type1:
                    newSpan = new TendonSourceGeometrySpanType1();
                    newSpan.ReferenceGeometry = this.ReferenceGeometry;
                    newSpan.StartPoint = this.StartPoint;
                    newSpan.EndPoint = this.EndPoint;
                    newSpan.Projection = this.Projection;
                    break;
                case SourceGeometrySpanType.Type2:
                    break;
                case SourceGeometrySpanType.Type3:
                    break;
                case SourceGeometrySpanType.Type4:
                    break;
                case SourceGeometrySpanType.Type5:
                    break;
                case SourceGeometrySpanType.Type6:
                    break;
                default:
                    break;
            }

            // Returns false for every type except Type1.
            return newSpan != null;
        }

        private IPolyLine2D CreateCurve()
        {
            // The cached curve is returned as is, so a change to the geometry must clear SpanCurve
            // before a rebuild.
            if (SpanCurve != null)
            {
                return SpanCurve;
            }

            IList<Point> ptsControl = GetRealPoints(); // 3 definicni body
            Point pt1 = ptsControl[0];
            Point pt2 = ptsControl[1];
            Point pt3 = ptsControl[2];

            double lenBezX = pt3.X - pt1.X;
            double straightLengthAfterMid = 0;
            // StartPoint must implement ITendonSourceGeometrySpanPoint. Its StraightLength is the
            // straight leg taken before the first arc.
            double straightLengthBeforeMid = (StartPoint as ITendonSourceGeometrySpanPoint).StraightLength;
            if (MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                // The straight length after the mid point is kept as a fraction of lenBezX.
                // Negative values become 0.
                straightLengthAfterMid = (MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Length;
                if (!(MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    straightLengthAfterMid = lenBezX.IsGreater(0, 1e-05) ? straightLengthAfterMid / lenBezX : straightLengthAfterMid; // zabezpeceni deleni nulou
                }

                if (straightLengthAfterMid.IsLesser(0, 1e-10))
                {
                    straightLengthAfterMid = 0;
                }

                // Caps the straight leg at the room left before pt3. For example, pt1.X 0, pt2.X
                // 3, pt3.X 10 and length 9 give 0.9, which is capped to 7 / 10 = 0.7.
                double maxStraightLengthAfterMid = pt3.X - pt2.X;
                if ((straightLengthAfterMid * lenBezX).IsGreater(maxStraightLengthAfterMid, 1e-10))
                {
                    straightLengthAfterMid = maxStraightLengthAfterMid / lenBezX;
                }
            }

            this.SpanCurve = new PolyLine2D();
            this.SpanCurve.StartPoint = pt1;

            ISegment2D seg1 = null;
            // When the start and mid points share a height, or share an X, a straight line joins
            // them instead of an arc.
            if (GALVENO.Extension.IsZero(pt2.Y - pt1.Y, 1e-06))
            {
                seg1 = new LineSegment2D(pt2);
            }
            else if (GALVENO.Extension.IsZero(pt1.X - pt2.X, 1e-06))
            {
                seg1 = new LineSegment2D(pt2);
            }
            else
            {
                Point straightEnd = pt1;
                // Only a positive straight length adds a straight leg before the parabola whose
                // vertex is pt2.
                if (!GALVENO.Extension.IsZero(straightLengthBeforeMid, 1e-06) && Math.Sign(straightLengthBeforeMid) > 0)
                {
                    double accuracy = 1e-06;
                    double distanceAfterStartX = 0;
                    double distanceBeforeEndX = pt2.X - pt1.X;
                    double distanceBeforeEndY = pt1.Y - pt2.Y;
                    double distanceAfterStart = straightLengthBeforeMid;
                    // Let d be the horizontal length of the leg and dX = pt2.X - pt1.X. Then b =
                    // dY / (dX² - d²) is the coefficient of the parabola with vertex pt2 that the
                    // line from pt1 touches at X offset d, and offsetY is the height change along
                    // that tangent leg.
                    double b = (distanceAfterStartX * distanceBeforeEndX + distanceBeforeEndY) / (Math.Pow(distanceBeforeEndX, 2) - Math.Pow(distanceAfterStart, 2));
                    double offsetY = distanceAfterStart * (2 * b * (distanceAfterStart - distanceBeforeEndX) + distanceAfterStartX);
                    // Each pass scales d by target / current slanted length, so the leg's true
                    // length, not its X projection, approaches StraightLength within 1e-6. For
                    // example, pt1 (0, 0), pt2 (10, -1) and length 2 give offsetY -0.333 and
                    // length 2.028 on the first pass, so d becomes 1.973.
                    while (Math.Abs(straightLengthBeforeMid - Math.Sqrt(Math.Pow(distanceAfterStart, 2) + Math.Pow(offsetY, 2))) >= accuracy)
                    {
                        distanceAfterStart *= straightLengthBeforeMid / Math.Sqrt(Math.Pow(distanceAfterStart, 2) + Math.Pow(offsetY, 2));
                        b = (distanceAfterStartX * distanceBeforeEndX + distanceBeforeEndY) / (Math.Pow(distanceBeforeEndX, 2) - Math.Pow(distanceAfterStart, 2));
                        offsetY = distanceAfterStart * (2 * b * (distanceAfterStart - distanceBeforeEndX) + distanceAfterStartX);
                    }

                    straightEnd = new Point(pt1.X + distanceAfterStart, pt1.Y + offsetY);
                    // The leg may not pass the vertex. If it reaches pt2, seg1 stays a single line
                    // to pt2.
                    if (straightEnd.X.IsGreater(pt2.X, 1e-10))
                    {
                        straightEnd = new Point(pt2.X, pt2.Y);
                    }

                    seg1 = new LineSegment2D(straightEnd);
                    // A line and an arc are used only when the leg ends short of pt2; otherwise
                    // the line alone reaches the vertex.
                    if (!GALVENO.Extension.IsZero(Point.Subtract(straightEnd, pt2).Length, 1e-06))
                    {
                        this.SpanCurve.Segments.Add(seg1);
                        seg1 = ParabolicArcSegment2D.CreateByVertex(pt2, straightEnd, true);
                    }
                }
                else
                {
                    seg1 = ParabolicArcSegment2D.CreateByVertex(pt2, straightEnd, true);
                }
            }
            this.SpanCurve.Segments.Add(seg1);

            Point newMidPt2 = new Point(pt2.X, pt2.Y);
            // With a non-zero fraction, a horizontal straight leg at the vertex height runs to
            // newMidPt2. In the example above it ends at X 3 + 0.7 × 10 = 10.
            if (!GALVENO.Extension.IsZero(straightLengthAfterMid, 1e-06))
            {
                newMidPt2.X = pt2.X + straightLengthAfterMid * lenBezX;
                seg1 = new LineSegment2D(newMidPt2);
                this.SpanCurve.Segments.Add(seg1);
            }

            // EndPoint must implement ITendonSourceGeometrySpanPoint. Its StraightLength is the
            // straight leg that ends at pt3.
            double straightLengthAfterEnd = (EndPoint as ITendonSourceGeometrySpanPoint).StraightLength;
            // As on the start side, a shared height or X gives a straight line to pt3.
            if (GALVENO.Extension.IsZero(pt3.Y - newMidPt2.Y, 1e-06))
            {
                seg1 = new LineSegment2D(pt3);
            }
            else if (GALVENO.Extension.IsZero(pt3.X - newMidPt2.X, 1e-06))
            {
                seg1 = new LineSegment2D(pt3);
            }
            else if (!GALVENO.Extension.IsZero(straightLengthAfterEnd, 1e-06) && Math.Sign(straightLengthAfterEnd) > 0)
            {
                double accuracy = 1e-06;
                double distanceAfterStartX = 0;
                double distanceBeforeEndX = pt3.X - newMidPt2.X;
                double distanceBeforeEndY = pt3.Y - newMidPt2.Y;
                double distanceBeforeEnd = straightLengthAfterEnd;
                // This mirrors the start side, measured back from pt3. b is the coefficient of the
                // parabola with vertex newMidPt2 that is tangent to the final straight leg, and d
                // is that leg's horizontal length.
                double b = (distanceAfterStartX * distanceBeforeEndX + distanceBeforeEndY) / (Math.Pow(distanceBeforeEndX, 2) - Math.Pow(distanceBeforeEnd, 2));
                double offsetY = distanceBeforeEnd * (2 * b * (distanceBeforeEnd - distanceBeforeEndX) + distanceAfterStartX);
                while (Math.Abs(straightLengthAfterEnd - Math.Sqrt(Math.Pow(distanceBeforeEnd, 2) + Math.Pow(offsetY, 2))) >= accuracy)
                {
                    distanceBeforeEnd *= straightLengthAfterEnd / Math.Sqrt(Math.Pow(distanceBeforeEnd, 2) + Math.Pow(offsetY, 2));
                    b = (distanceAfterStartX * distanceBeforeEndX + distanceBeforeEndY) / (Math.Pow(distanceBeforeEndX, 2) - Math.Pow(distanceBeforeEnd, 2));
                    offsetY = distanceBeforeEnd * (2 * b * (distanceBeforeEnd - distanceBeforeEndX) + distanceAfterStartX);
                }

                // pt2b is where the arc meets the final straight leg.
                Point pt2b = new Point(pt3.X - distanceBeforeEnd, pt3.Y + offsetY);
                if (pt2b.X.IsLesser(newMidPt2.X, 1e-10)) // testuje, zda se trochu nevratil za nejvyssi bod parabole
                {
                    pt2b = new Point(newMidPt2.X, newMidPt2.Y);
                }

                // The arc is added only when pt2b differs from the vertex; the straight line to
                // pt3 follows in either case.
                if (!GALVENO.Extension.IsZero(Point.Subtract(pt2b, newMidPt2).Length, 1e-06))
                {
                    ISegment2D seg2 = ParabolicArcSegment2D.CreateByVertex(newMidPt2, pt2b, false);
                    this.SpanCurve.Segments.Add(seg2);
                }
                seg1 = new LineSegment2D(pt3);
            }
            else
            {
                // Without an end straight leg, a single parabola with vertex newMidPt2 runs to
                // pt3.
                seg1 = ParabolicArcSegment2D.CreateByVertex(newMidPt2, pt3, false);
            }
            this.SpanCurve.Segments.Add(seg1);

            // The finished curve is reported through InvokeCurveChanged before it is returned.
            InvokeCurveChanged(this.SpanCurve);
            return this.SpanCurve;
        }

        #endregion
    }
}
