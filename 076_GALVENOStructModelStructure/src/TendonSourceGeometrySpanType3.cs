/*
 * Models a tendon span defined by a start, a middle and an end point, and turns them into a 2D
 * polyline of straight and parabolic segments. GetRealPoints places the three points in plane
 * coordinates against BottomLine and caches them in realPoints. CreateCurve reads those points,
 * builds SpanCurve once, caches it and raises InvokeCurveChanged. GetIsValid takes that curve and
 * checks that it is smooth at each joint and ends horizontally. The split, merge and type-change
 * methods create new span objects that reuse this span's points, reference geometry and
 * projection, while MidPoint is kept observed so its changes reach OnPropertyChangedHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using GALVENO.Geometry2D;
using Perst;


namespace GALVENO.StructModel.Structure
{   
    /// <summary>
    /// Designates TendonSourceGeometrySpanType3 class. Implements the ITendonSourceGeometrySpanType3 interface.
    /// </summary> 
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    class TendonSourceGeometrySpanType3 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType3
    {
        #region Private Variables
        /// <summary>
        /// Backing field for MidPoint; OnLoad, CreateCopy and ChangeSpanPoints read it directly,
        /// the last two using it as the key into their point maps.
        /// </summary>
        private ITendonSourceGeometrySpanPointBase midPoint;
        #endregion Private Variables

        #region Public Properties
        /// <summary>
        /// Gets or sets the tendon source geometry span methodic point on 1.3 position.
        /// </summary>
        /// <value>The tendon source geometry span methodic point on 1.3 position.</value>
        public ITendonSourceGeometrySpanPointBase MidPoint
        {
            get
            {
                return midPoint;
            }
            set
            {
                // Assignment goes through ObservableItemsTools with the change handler so the new
                // point stays observed; a direct write to midPoint would skip that wiring.
                GALVENO.Common.ObservableItemsTools.SetNewObservedValue<ITendonSourceGeometrySpanPointBase>(
                    value, ref midPoint, new PropertyChangedEventHandler(OnPropertyChangedHandler));
            }
        }
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// This method is static object onload.
        /// </summary>
        public override void OnLoad()
        {
            // Base loading runs first; then the handler is attached to the stored midPoint,
            // matching the wiring the MidPoint setter gives an assigned value.
            base.OnLoad();
            GALVENO.Common.ObservableItemsTools.AttachObservedValue<ITendonSourceGeometrySpanPointBase>(
                midPoint, new PropertyChangedEventHandler(OnPropertyChangedHandler));
        }

        /// <summary>
        /// Creates the copy.
        /// </summary>
        /// <param name="point2point">The map for copy.</param>
        /// <returns>The copy of tendon source geometry span.</returns>
        public override TendonSourceGeometrySpan CreateCopy(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            // point2point maps original points to their copies; looking midPoint up in it lets the
            // copy reuse the same copied point as other spans copied with the same map.
            ITendonSourceGeometrySpanType3 spanCopy = base.CreateCopy(point2point) as ITendonSourceGeometrySpanType3;
            ITendonSourceGeometrySpanPointBase methPointCopy;
            // When midPoint has no entry in the map, the copy's MidPoint is left as the base copy
            // produced it.
            if (point2point.TryGetValue(
                midPoint, out methPointCopy))
            {
                spanCopy.MidPoint = methPointCopy;
            }
            return spanCopy as TendonSourceGeometrySpan;
        }
        #endregion Public Methods

        #region Protected Methods
        /// <summary>
        /// This method returns the span type.
        /// </summary>
        /// <returns>SourceGeometrySpanType.</returns>
        protected override SourceGeometrySpanType GetSpanType()
        {
            return SourceGeometrySpanType.Type3;
        }

        /// <summary>
        /// Gets the curve.
        /// </summary>
        /// <returns>The curve.</returns>
        protected override IPolyLine2D GetCurve()
        {
            // Delegates to CreateCurve, which returns the cached SpanCurve when one exists.
            return CreateCurve();
        }

        /// <summary>
        /// Gets the span points in cartesian system.
        /// </summary>
        /// <returns>The list of span points.</returns>
        protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
        {
            // The order is start, middle, end, matching the three entries of GetRealPoints;
            // MidPoint is added even when it is null.
            List<ITendonSourceGeometrySpanPointBase> points = new List<ITendonSourceGeometrySpanPointBase>();
            points.Add(StartPoint);
            points.Add(MidPoint);
            points.Add(EndPoint);
            return points;
        }

        /// <summary>
        /// Method for changing source geometry span points.
        /// </summary>
        /// <param name="point2point">The map for change.</param>
        protected override void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            // The base replaces the start and end points; the middle point is then swapped through
            // the MidPoint setter so the replacement gets the change handler. A point missing from
            // the map stays as it is.
            base.ChangeSpanPoints(point2point);

            ITendonSourceGeometrySpanPointBase changedMidPoint;
            if (point2point.TryGetValue(
                midPoint, out changedMidPoint))
            {
                MidPoint = changedMidPoint;
            }
        }

        /// <summary>
        /// Gets the real points for PolyLine.
        /// </summary>
        /// <returns>The list of real points.</returns>
        protected override IList<Point> GetRealPoints()
        {
            // realPoints is a cache: once built, the same list is returned until it is set back to
            // null.
            if (realPoints != null)
            {
                return realPoints;
            }

            realPoints = new List<Point>();

            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            // p1 and p3 take their X from the first and last X of BottomLine; their Y comes from
            // SetPointVerticalValue for the start and end points.
            SetPointVerticalValue(StartPoint, BottomLine.StartPoint.X, ref p1);
            SetPointVerticalValue(EndPoint, BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X, ref p3);

            // L1 is the horizontal span length; the middle point's position is expressed as a
            // fraction a3 of it, with 0.5 (halfway) used when MidPoint carries no horizontal
            // distance.
            double L1 = BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X - BottomLine.StartPoint.X;
            double a3 = 0.5;
            if (MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                a3 = (MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistanceValue;
                if (!(MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    // An absolute distance becomes a fraction of L1; e.g. L1 = 20 and a distance
                    // of 5 give a3 = 0.25. When L1 is not above 1e-05 the value is kept as given.
                    a3 = GALVENO.Extension.IsGreater(L1, 0.0, 1e-05) ? a3 / L1 : a3;
                }
                switch ((MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistance)
                {
                    // Trace with L1 = 20 and a3 = 0.25: from StartPoint X is start + 5, from
                    // MiddlePoint start + 10 + 5 = start + 15, and from EndPoint end + 5, which
                    // the clamp below pulls back to p3.X.
                    case HorizontalDistanceFrom.StartPoint:
                        p2.X = BottomLine.StartPoint.X + L1 * a3;
                        break;
                    case HorizontalDistanceFrom.MiddlePoint:
                        p2.X = BottomLine.StartPoint.X + L1 / 2 + a3 * L1;
                        break;
                    case HorizontalDistanceFrom.EndPoint:
                        p2.X = BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X + L1 * a3;
                        break;
                    default:
                        break;
                }
                // The middle X is clamped into [p1.X, p3.X] so the curve never runs past the span
                // ends.
                if (GALVENO.Extension.IsLesser(p2.X, p1.X, 1e-10))
                {
                    p2.X = p1.X;
                }
                else if (GALVENO.Extension.IsGreater(p2.X, p3.X, 1e-10))
                {
                    p2.X = p3.X;
                }
            }
            else
            {
                p2.X = BottomLine.StartPoint.X + L1 * a3;
            }
            // The middle Y is computed only after its X is known, since SetPointVerticalValue
            // receives that X.
            SetPointVerticalValue(MidPoint, p2.X, ref p2);

            // CreateCurve relies on this order, reading rp[0], rp[1] and rp[2] as start, middle
            // and end.
            realPoints.Add(p1);
            realPoints.Add(p2);
            realPoints.Add(p3);

            return realPoints;
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>true, if valid; otherwise; false.</returns>
        protected override bool GetIsValid()
        {
            if (!base.GetIsValid())
            {
                return false;
            }

            // Obtaining the curve may build and cache SpanCurve.
            IPolyLine2D curve = GetCurve();
            if (curve == null)
            {
                return false;
            }

            if (curve.Length.IsZero(1e-06))
            {
                return false;
            }

            int segmentsCount = curve.Segments.Count;
            // Fewer than two segments leaves no joint to test and is rejected.
            if (segmentsCount < 2)
            {
                return false;
            }

            Point curPoint;
            Vector tan1;
            Vector tan2;
            double angle = 0.0;
            // Each pass checks the joint between segment i3-1 and segment i3: the tangent at the
            // end of the earlier segment must match the tangent at the start of the later one.
            for (int i3 = 1; i3 < segmentsCount; ++i3)
            {
                // Each segment gets its start point through curPoint: the end of the segment
                // before it, or the curve start for the first segment.
                if (i3 > 1)
                {
                    curPoint = (Point)curve.Segments[i3 - 2].EndPoint;
                }
                else
                {
                    curPoint = (Point)Curve.StartPoint;
                }
                tan1 = curve.Segments[i3 - 1].GetTangentOnSegment(ref curPoint, 1.0);
                curPoint = (Point)curve.Segments[i3 - 1].EndPoint;
                tan2 = curve.Segments[i3].GetTangentOnSegment(ref curPoint, 0.0);
                // Vector.AngleBetween returns signed degrees. A joint passes when the angle is
                // near zero or its magnitude is below 4e-06 degrees; e.g. 3e-06 gives 3 < 4 and
                // passes, while 1e-05 gives 10 and fails.
                angle = Vector.AngleBetween(tan1, tan2);
                if (!angle.IsZero(1e-06) && !(Math.Abs(angle) * 1e+06).IsLesser(4.0, 1e-10))
                {
                    return false;
                }
            }

            // The last segment must also end horizontal: its tangent at parameter 1.0 is compared
            // with the x axis under the same tolerance.
            curPoint = (Point)curve.Segments[segmentsCount - 2].EndPoint;
            tan1 = curve.Segments[segmentsCount - 1].GetTangentOnSegment(ref curPoint, 1.0);
            tan2 = new Vector(1.0, 0.0);
            angle = Vector.AngleBetween(tan1, tan2);
            if (!angle.IsZero(1e-06) && !(Math.Abs(angle) * 1e+06).IsLesser(4.0, 1e-10))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the splited span.
        /// </summary>
        /// <param name="spanL">The left span.</param>
        /// <param name="spanR">The right span.</param>
        /// <returns><code>true, </code> initialized; <code>false, </code> uninitialized.</returns>
        protected override bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
        {
            // The left half stays a Type3 span from the original start point and the right half is
            // a Type5 span to the original end point; both share the reference geometry and
            // projection.
            spanL = new TendonSourceGeometrySpanType3();
            spanR = new TendonSourceGeometrySpanType5();

            spanL.ReferenceGeometry = ReferenceGeometry;
            spanR.ReferenceGeometry = ReferenceGeometry;
            spanL.StartPoint = StartPoint;
            spanR.EndPoint = EndPoint;
            spanL.Projection = Projection;
            spanR.Projection = Projection;

            // The joint of the split is a clone of the end point shared by both halves, so the
            // halves stay connected through one point object. If it is a radius point, its minimum
            // radius is set to 2. The
            // left half keeps the original middle point, and the right half gets its own clone of
            // it.
            TendonSourceGeometrySpanPointBase mergedPoint = 
                (EndPoint as TendonSourceGeometrySpanPointBase).Clone() as TendonSourceGeometrySpanPointBase;
            spanL.EndPoint = mergedPoint;
            spanR.StartPoint = mergedPoint;
            TendonSourceGeometrySpanPointRadius mergedRadiusPoint = mergedPoint as TendonSourceGeometrySpanPointRadius;
            if (mergedRadiusPoint != null)
            {
                mergedRadiusPoint.MinRadius = 2.0;
            }

            (spanL as TendonSourceGeometrySpanType3).MidPoint = MidPoint;
            (spanR as TendonSourceGeometrySpanType5).MidPoint =
                (MidPoint as TendonSourceGeometrySpanPointBase).Clone() as TendonSourceGeometrySpanPointBase;

            // Splitting a Type3 span always succeeds.
            return true;
        }

        /// <summary>
        /// Gets the merged span. Current span is left and the input span is right here.
        /// </summary>
        /// <param name="spanWith">The span to merge with current span.</param>
        /// <param name="mergedSpan">The new merged span with current span.</param>
        /// <returns><code>true, </code> initialized; <code>false, </code> uninitialized.</returns>
        protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
        {
            // This span is the left part; the result stays null and false unless the right span's
            // type is one handled below.
            mergedSpan = null;

            if (spanWith is TendonSourceGeometrySpanType1 ||
                spanWith is TendonSourceGeometrySpanType2 ||
                spanWith is TendonSourceGeometrySpanType3)
            {
                return false;
            }

            // A merge takes this span's start and middle points and the other span's end point; a
            // Type4 or Type7 span on the right yields a Type2 span.
            if (spanWith is TendonSourceGeometrySpanType4)
            {
                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;
                mergedSpan.StartPoint = StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint = MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;
            }
            else if (spanWith is TendonSourceGeometrySpanType5)
            {
                // A Type5 span on the right yields a Type3 span again, the reverse of the split
                // made by GetSplitedSpan.
                mergedSpan = new TendonSourceGeometrySpanType3();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;
                mergedSpan.StartPoint = StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType3).MidPoint = MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;
            }
            else if (spanWith is TendonSourceGeometrySpanType6)
            {
                return false;
            }
            else if (spanWith is TendonSourceGeometrySpanType7)
            {
                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;
                mergedSpan.StartPoint = StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint = MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;
            }

            // Types not named above also leave mergedSpan null and return false.
            return mergedSpan != null;
        }

        /// <summary>
        /// Gets the spans shape.
        /// </summary>
        /// <param name="newType">The new span type.</param>
        /// <param name="newSpan">The new span.</param>
        /// <returns><code>true, </code> initialized; <code>false, </code> uninitialized.</returns>
        protected override bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
        {
            newSpan = null;

            // Only a change to Type6 is supported; it keeps the start and end points, reference
            // geometry and projection and drops the middle point. Every other target returns false
            // with a null span.
            switch (newType)
            {
                case SourceGeometrySpanType.Type1:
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
                    newSpan = new TendonSourceGeometrySpanType6();
                    newSpan.ReferenceGeometry = ReferenceGeometry;
                    newSpan.StartPoint = StartPoint;
                    newSpan.EndPoint = EndPoint;
                    newSpan.Projection = Projection;
                    break;
                default:
                    break;
            }

            return newSpan != null;
        }
        #endregion Protected Methods

        #region Private Methods
        /// <summary>
        /// Private method for creating the curve.
        /// </summary>
        /// <returns>The IPolyLine2D, represents curve.</returns>
        private IPolyLine2D CreateCurve()
        {
            // SpanCurve caches the built curve; a non-null value is returned without rebuilding or
            // notifying.
            if (SpanCurve != null)
            {
                return SpanCurve;
            }

            IList<Point> rp = GetRealPoints();
            Point p1 = rp[0];
            Point p2 = rp[1];
            Point p3 = rp[2];
            // L1 is the horizontal length of the span, used to turn absolute lengths into
            // fractions.
            double L1 = p3.X - p1.X;

            // tangential segment from start point to the horizontal straight segment (y = const)
            double a3 = 0.0;
            // L0 is the start point's straight length, the length of a straight run leaving p1
            // before the parabola.
            double L0 = (StartPoint as ITendonSourceGeometrySpanPoint).StraightLength;
            if (MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                // a3 becomes the length of the horizontal straight after the middle point as a
                // fraction of L1; it stays 0 when MidPoint carries no length.
                a3 = (MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Length;
                if (!(MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    a3 = GALVENO.Extension.IsGreater(L1, 0.0, 1e-05) ? a3 / L1 : a3;
                }
                // Negative lengths count as zero, and the length is capped so the straight stops
                // at p3.X; e.g. L1 = 20 and an absolute length of 8 give a3 = 0.4, but with p3.X -
                // p2.X = 5 the cap makes a3 = 0.25.
                if (a3.IsLesser(0.0, 1e-10))
                {
                    a3 = 0.0;
                }
                
                double p2frominit = p3.X - p2.X;
                if (GALVENO.Extension.IsGreater(a3 * L1, p2frominit, 1e-10))
                {
                    a3 = p2frominit / L1;
                }
            }

            // geometry parameters of the parabola segment
            double R = 1.0;
            double L3 = 0.0;
            // When the end point is a radius point, R is the minimum radius of the closing curve
            // and L3 the straight length left of the end point; otherwise R = 1 and L3 = 0.
            if (EndPoint is ITendonSourceGeometrySpanPointRadius)
            {
                R = (EndPoint as ITendonSourceGeometrySpanPointRadius).MinRadius;
                L3 = (EndPoint as ITendonSourceGeometrySpanPointRadius).StraightLengthLeft;
            }
            SpanCurve = new PolyLine2D();
            ISegment2D segment = null;
            SpanCurve.StartPoint = p1;

            double dx = 0.0;
            double a1 = 0.0;
            double dy = 0.0;

            // test the straight line or a quadratic parabola -----------------------------------
            if (GALVENO.Extension.IsZero(p1.Y - p2.Y, 1e-06))
            {
                // vodorovna tecna - prima cara
                segment = new LineSegment2D(p2);
            }
            else if (GALVENO.Extension.IsZero(p1.X - p2.X, 1e-06))
            {
                // svisla tecna - prima cara
                segment = new LineSegment2D(p2);
            }
            else
            {
                // Without a start straight, the parabola runs from p1 to its vertex at p2.
                Point p4 = p1;
                if (!GALVENO.Extension.IsZero(L0, 1e-06) && Math.Sign(L0) > 0)
                {
                    // The search finds the point p4 where a straight from p1 touches a parabola
                    // with vertex p2. For a horizontal offset c1, b1 = dy/(dx^2 - c1^2) is the
                    // parabola coefficient that makes the line through p1 tangent there, and c2 =
                    // 2*b1*c1*(c1 - dx) is the line's rise over c1.
                    double diff = 0.0001;
                    a1 = 0.0;
                    dx = p2.X - p1.X;
                    dy = p1.Y - p2.Y;
                    double c1 = L0;
                    double b1 = (a1 * dx + dy) / (Math.Pow(dx, 2) - Math.Pow(c1, 2));
                    double c2 = c1 * (2 * b1 * (c1 - dx) + a1);

                    // Each pass scales c1 by L0 over the current straight length and recomputes b1
                    // and c2, until the length sqrt(c1^2 + c2^2) is within 1e-4 of L0.
                    while (Math.Abs(L0 - Math.Sqrt(Math.Pow(c1, 2) + Math.Pow(c2, 2))) >= diff)
                    {
                        c1 = c1 * L0 / Math.Sqrt(Math.Pow(c1, 2) + Math.Pow(c2, 2));
                        b1 = (a1 * dx + dy) / (Math.Pow(dx, 2) - Math.Pow(c1, 2));
                        c2 = c1 * (2 * b1 * (c1 - dx) + a1);
                    }

                    p4 = new Point(p1.X + c1, p1.Y + c2);
                    // If the tangent point lies past p2, the start straight goes directly to p2
                    // and no parabola follows.
                    if (GALVENO.Extension.IsGreater(p4.X, p2.X, 1e-10))
                    {
                        p4 = new Point(p2.X, p2.Y);
                    }

                    // prvni docasny lomeny segment
                    segment = new LineSegment2D(p4);
                    // The straight to p4 is stored and a parabola from p4 to its vertex p2
                    // follows; when p4 coincides with p2, the straight alone is added below.
                    if (!GALVENO.Extension.IsZero(Point.Subtract(p4, p2).Length, 1e-06))
                    {
                        SpanCurve.Segments.Add(segment);
                        // druhy parabolicky segment
                        segment = ParabolicArcSegment2D.CreateByVertex(p2, p4, true);
                    }
                }
                else
                {
                    // parabolicky segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p2, p4, true);
                }
            }
            // parabola vychazi tangencialne z pocatku
            SpanCurve.Segments.Add(segment);

            // druhy volny lomeny segment - vodorovna sprata o zadane delce
            Point p5 = p2;
            // The horizontal straight after the middle point is added only for a nonzero a3; p5,
            // where the closing part toward p3 begins, otherwise equals p2.
            if (!GALVENO.Extension.IsZero(a3, 1e-06))
            {
                p5.X = p2.X + a3 * Math.Abs(p3.X - p1.X);
                segment = new LineSegment2D(p5);
                SpanCurve.Segments.Add(segment);
            }

            // test the straight line or a quadratic parabola -----------------------------------
            dx = p3.X - p5.X;
            // dx and dy are the offsets from p5 to p3; sgnY tells whether the end lies above or
            // below p5.
            dy = p3.Y - p5.Y;
            int sgnY = Math.Sign(dy);
            
            // b2 and c3 stay zero here, so the terms they multiply drop out of the formulas below.
            double b2 = 0.0;
            double c3 = 0.0;
            
            // With no straight before p3, the closing part is two parabolas meeting tangentially
            // at p6: one with vertex p5 and one with vertex p3 and curvature k3 = -sgnY/(2R).
            if (GALVENO.Extension.IsZero(L3, 1e-09))
            {
                // parabola vychazi ze tretiho zadaneho bodu p3
                double k3 = -sgnY * 1000000;
                // A zero radius leaves k3 at a magnitude of 1e6 with the same sign.
                if (!GALVENO.Extension.IsZero(R, 1e-09))
                {
                    k3 = -sgnY / (2.0 * R);
                }

                // a4 is the curvature of the parabola from p5, with 1e6 used when its denominator
                // vanishes. Worked case: dx = 10, dy = -2, R = 5 give k3 = 0.1, a4 = -0.2/8 =
                // -0.025, l1 = 0.25/0.125 = 2 and l2 = 0.1*4 = 0.4, so p6 lies 2 left of p3 and
                // 0.4 above it, and both parabolas have slope -0.4 there.
                double a4 = 1000000;
                if (!GALVENO.Extension.IsZero(4.0 * (dy + b2 * dx + k3 * Math.Pow(dx, 2)), 1e-09))
                {
                    a4 = (4 * k3 * (dy + c3 * dx) - Math.Pow(b2 - c3, 2)) / (4 * (dy + b2 * dx + k3 * Math.Pow(dx, 2)));
                }

                double l1 = 0.0;
                if (!GALVENO.Extension.IsZero(k3 - a4, 1e-09))
                {
                    l1 = (c3 - b2 - 2 * a4 * dx) / (2 * (k3 - a4));
                }

                double l2 = k3 * Math.Pow(l1, 2) + b2 * l1;
                // A straight line to p3 is used instead when k3 is zero or when the joint p6 would
                // not lie strictly between p5 and p3 horizontally.
                if (GALVENO.Extension.IsZero(k3, 1e-09) ||
                    GALVENO.Extension.IsLesserOrEqual(l1, 0.0, 1e-06) ||
                    GALVENO.Extension.IsGreaterOrEqual(l1, dx, 1e-06))
                {
                    // primka
                    segment = new LineSegment2D(p3);
                    SpanCurve.Segments.Add(segment);
                }
                else
                {
                    // parabola vychazi ze zadaneho tro_bodu p3
                    Point p6 = new Point(p3.X - l1, p3.Y + l2);

                    // druhy parabolicky segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p5, p6, false);
                    SpanCurve.Segments.Add(segment);

                    // treti parabolicky segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p3, p6, true);
                    SpanCurve.Segments.Add(segment);
                }
            }
            else
            {
                // With a straight of length L3 before p3, offsets are measured from p3, so p5 sits
                // at (dx, -dy); the aim is a parabola from p5, a straight of length L3 and a
                // parabola with vertex p3.
                dx = -dx;
                int sgnX = Math.Sign(dx);
                double epsilon = 1E-7;    // tecnost hlavni rce parabol
                int k1 = 1;
                bool keepOn = false;
                bool changeIt = false;
                double x1 = 0.0;
                double x2 = 0.0;
                double x3 = 0.0;
                double x4 = 0.0;
                double x5 = 0.0;
                double x6 = 0.0;
                
                // The outer loop runs a single pass, with k1 = 1.
                for (; k1 < 2; ++k1)
                {
                    double k3 = R;
                    // a4 is the curvature coefficient of the parabola at p3 for radius R, signed
                    // by sgnY.
                    double a4 = -sgnY / (2.0 * k3);
                    if (GALVENO.Extension.IsZero(a4, 1e-09))
                    {
                        break;
                    }

                    int l1 = 1;
                    // The first two trials are the points where the slope of the p3 parabola
                    // equals the chord slope b3 between p5 and p3, and three times that slope.
                    double b3 = -dy / dx;
                    double l2 = (b3 - b2) / (2.0 * a4);
                    double l3 = 3.0 * b3;
                    double l4 = (l3 - b2) / (2.0 * a4);
                    double l5 = l2;
                    for (; l1 < 100; ++l1)
                    {
                        if (l1 == 1)
                        {
                            l5 = l2;
                        }
                        else if (l1 == 2)
                        {
                            l5 = l4;
                        }
                        else
                        {
                            if (GALVENO.Extension.IsZero(x4 - x1, 1e-09))
                            {
                                keepOn = true;
                                break;
                            }
                            // From the third trial on, l5 is a secant step toward zero slope
                            // mismatch, using the two best trials (l2, x1) and (l4, x4).
                            l5 = l2 - (l4 - l2) / (x4 - x1) * x1;
                        }

                        // For trial l5, (l5, x5) is the tangent point on the p3 parabola and l6
                        // its slope; moving L3 along that tangent gives the other end (x3, x6) of
                        // the straight.
                        x5 = a4 * (l5 * l5) + b2 * l5;
                        double l6 = 2.0 * a4 * l5 + b2;
                        x3 = l5 + sgnX * (L3 / Math.Pow(1.0 + l6 * l6, 0.5));

                        double l7 = x5 - l6 * l5;
                        x6 = l6 * x3 + l7;

                        if (GALVENO.Extension.IsZero(x3 - dx, 1e-09))
                        {
                            keepOn = true;
                            break;
                        }

                        // a5 is the coefficient of a parabola with vertex p5 through (x3, x6);
                        // diff is how far its slope there differs from l6, and a match within 1e-7
                        // means the straight is tangent to both parabolas.
                        double a5 = (x6 + dy - c3 * (x3 - dx)) / Math.Pow(x3 - dx, 2.0);
                        double b1 = c3 - 2.0 * a5 * dx;
                        double diff = 2.0 * a5 * x3 + b1 - l6;
                        if (Math.Abs(diff).IsLesser(epsilon, 1e-10))
                        {
                            keepOn = true;
                            x2 = l5;

                            // The solution is kept only if, in sign-adjusted coordinates, both
                            // joints lie strictly between p3 and p5 and the joint near p3 comes
                            // first; otherwise changeIt stays false.
                            double x = sgnX * x2;
                            double y = sgnX * x3;

                            // final check of the location of 3_point segments
                            if (x.IsGreater(0.0, 1e-10) &&
                                x.IsLesser(sgnX * dx, 1e-10) &&
                                y.IsGreater(0.0, 1e-10) &&
                                y.IsLesser(sgnX * dx, 1e-10) &&
                                x.IsLesser(y, 1e-10))
                            {
                                changeIt = true;
                            }
                            break;
                        }
                        else
                        {
                            // The mismatches of the first two trials are stored; a later trial
                            // replaces whichever stored trial it improves on, and the search stops
                            // once a trial is worse than both.
                            if (l1 == 1)
                            {
                                x1 = diff;
                            }
                            else if (l1 == 2)
                            {
                                x4 = diff;
                            }
                            else
                            {
                                double diffL3 = Math.Abs(x1);
                                double diffL5 = Math.Abs(x4);
                                double diffX2 = Math.Abs(diff);
                                if (Extension.IsGreater(diffX2, diffL3, 1e-10) &&
                                    Extension.IsGreater(diffX2, diffL5, 1e-10))
                                {
                                    keepOn = true;
                                    break;
                                }

                                if (diffL3.IsLesser(diffL5, 1e-10))
                                {
                                    if (diffX2.IsLesser(diffL3, 1e-10))
                                    {
                                        x4 = x1;
                                        x1 = diff;
                                        l4 = l2;
                                        l2 = l5;
                                    }
                                    else if (diffX2.IsLesser(diffL5, 1e-10))
                                    {
                                        x4 = diff;
                                        l4 = l5;
                                    }
                                }
                                else
                                {
                                    if (diffX2.IsLesser(diffL5, 1e-10))
                                    {
                                        x1 = x4;
                                        x4 = diff;
                                        l2 = l4;
                                        l4 = l5;
                                    }
                                    else if (diffX2.IsLesser(diffL3, 1e-10))
                                    {
                                        x1 = diff;
                                        l2 = l5;
                                    }
                                }
                            }
                        }
                    }

                    if (keepOn)
                    {
                        break;
                    }
                }

                // Without an accepted solution, including when the search stopped early or used up
                // its 99 trials, the closing part is a single straight to p3.
                if (!changeIt)
                {
                    // primka
                    segment = new LineSegment2D(p3);
                    SpanCurve.Segments.Add(segment);
                }
                else
                {
                    // The segments run from p5 to (x3, x6) by a parabola with vertex p5, then
                    // straight to (x2, x5), then by a parabola with vertex p3, all offsets taken
                    // from p3.
                    Point p6 = new Point(p3.X + x3, p3.Y + x6);

                    // 2.druhy parabolicky segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p5, p6, false);
                    SpanCurve.Segments.Add(segment);

                    // treti lomeny segment
                    p6 = new Point(p3.X + x2, p3.Y + x5);
                    segment = new LineSegment2D(p6);
                    SpanCurve.Segments.Add(segment);
                    
                    // ctvrty parabolicky segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p3, p6, true);
                    SpanCurve.Segments.Add(segment);
                }
            }

            // Listeners are notified only when a new curve has been built, since cached returns
            // exit earlier.
            InvokeCurveChanged(SpanCurve);

            return SpanCurve;
        }
        #endregion Private Methods
    }
}
