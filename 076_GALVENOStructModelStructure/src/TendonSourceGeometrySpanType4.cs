/*
 * Builds and checks the curve of a tendon span that runs from a start point through a mid point to
 * an end point. GetRealPoints turns the three source points into plane coordinates along
 * BottomLine and caches them in realPoints. CreateCurve reads those coordinates and fits either
 * two parabolic arcs meeting at a vertex or an arc–straight–arc chain. It then appends an optional
 * straight run and an end segment, caches the result in SpanCurve and announces it through the
 * base class. GetIsValid rebuilds or reads that curve and checks tangent continuity; copy, split
 * and point remapping carry the mid point alongside the start and end points that the base class
 * handles.
 */
using GALVENO.Common;
using Perst;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel.CrossSection;
using System.Windows;
using GALVENO.Geometry2D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    [BriviDexIgnoreClassAttribute]
    internal class TendonSourceGeometrySpanType4 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType4
    {
        #region ITendonSourceGeometrySpanType4 Members

        /// <summary>
        /// Mid point of the span, read by GetRealPoints for the middle coordinate and by
        /// CreateCurve for the straight run after it.
        /// </summary>
        private ITendonSourceGeometrySpanPointBase midPoint;

        public ITendonSourceGeometrySpanPointBase MidPoint
        {
            get
            {
                return midPoint;
            }
            set
            {
                // The field is passed by reference together with the change handler, so the mid
                // point is stored through ObservableItemsTools rather than by direct assignment.
                ObservableItemsTools.SetNewObservedValue<ITendonSourceGeometrySpanPointBase>(
                    value,
                    ref midPoint,
                    OnPropertyChangedHandler);
            }
        }

        #endregion

        public override void OnLoad()
        {
            base.OnLoad();
            // After the base load, the stored mid point is attached to the same handler the
            // MidPoint setter uses, so changes to it reach this span.
            ObservableItemsTools.AttachObservedValue(midPoint, OnPropertyChangedHandler);
        }

        public override TendonSourceGeometrySpan CreateCopy(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            // The base copy creates the new span and remaps the points it knows; the cast to the
            // Type4 interface gives access to MidPoint for the remap here.
            ITendonSourceGeometrySpanType4 res = base.CreateCopy(point2point) as ITendonSourceGeometrySpanType4;
            ITendonSourceGeometrySpanPointBase mpt;
            // A mid point absent from the map leaves the copy's mid point as the base copy set it.
            if (point2point.TryGetValue(midPoint, out mpt))
            {
                res.MidPoint = mpt;
            }
            return res as TendonSourceGeometrySpan;
        }

        protected override SourceGeometrySpanType GetSpanType()
        {
            return SourceGeometrySpanType.type3;
        }

        /// <summary>
        /// Curve requests go through CreateCurve, which returns the cached SpanCurve when one
        /// exists.
        /// </summary>
        protected override IPolyLine2D GetCurve()
        {
            return CreateCurve();
        }

        protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
        {
            // The order is start, mid, end, matching the three real points that GetRealPoints
            // produces.
            List<ITendonSourceGeometrySpanPointBase> points = new List<ITendonSourceGeometrySpanPointBase>();
            points.Add(this.StartPoint);
            points.Add(this.MidPoint);
            points.Add(this.EndPoint);
            return points;
        }

        protected override void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            // The base remaps start and end; the mid point is replaced only when the map holds it,
            // and it is set through the property setter rather than the field.
            base.ChangeSpanPoints(point2point);
            ITendonSourceGeometrySpanPointBase mpt;
            if (point2point.TryGetValue(midPoint, out mpt))
            {
                MidPoint = mpt;
            }
        }

        protected override IList<Point> GetRealPoints()
        {
            // A non-null realPoints list is returned as is, so a stale list stays in use until
            // realPoints is set back to null.
            if (realPoints != null)
            {
                return realPoints;
            }
            realPoints = new List<Point>();
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            // SetPointVerticalValue receives each source point with an X taken from the first and
            // last X of BottomLine, and fills the Point passed by reference.
            SetPointVerticalValue(this.StartPoint, BottomLine.StartPoint.X, ref p1);
            SetPointVerticalValue(this.EndPoint, BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X, ref p3);

            // hdist is the horizontal length of the span, from the first X of BottomLine to its
            // last X.
            double hdist = (BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X - BottomLine.StartPoint.X);
            // Without a horizontal-length mid point, the fraction stays 0.5 and the mid X lands
            // halfway along the span.
            double dist = 0.5;
            if (this.MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                dist = (MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistanceValue;
                if (!(MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    // An absolute distance is turned into a fraction of hdist, so 3.0 on a span of
                    // 12.0 gives 0.25; when hdist is not above zero within tolerance, the value is
                    // kept unchanged.
                    dist = (GALVENO.Extension.IsGreater(hdist, 0.0, 0.00001) ? dist / hdist : dist);
                }
                // The fraction is measured from the start, the middle or the end: with hdist 12
                // and fraction 0.25 from SpanMiddlePoint, X = start + 6 + 3. From EndPoint, a
                // positive fraction lands past the end and is clamped below.
                switch ((MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).HorizontalDistance)
                {
                    case HorizontalDistanceFrom.StartPoint:
                        p2.X = BottomLine.StartPoint.X + hdist * dist;
                        break;
                    case HorizontalDistanceFrom.SpanMiddlePoint:
                        p2.X = BottomLine.StartPoint.X + hdist / 2 + dist * hdist;
                        break;
                    case HorizontalDistanceFrom.EndPoint:
                        p2.X = BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X + hdist * dist;
                        break;
                }
                // Keeps the mid X within [p1.X, p3.X], so the three real points never run
                // backwards.
                if (GALVENO.Extension.IsLesser(p2.X, p1.X, 0.0000000001))
                {
                    p2.X = p1.X;
                }
                else if (GALVENO.Extension.IsGreater(p2.X, p3.X, 0.0000000001))
                {
                    p2.X = p3.X;
                }
            }
            else
            {
                p2.X = BottomLine.StartPoint.X + hdist * dist;
            }
            // The mid Y is filled only after its X is known, because SetPointVerticalValue takes
            // that X.
            SetPointVerticalValue(this.MidPoint, p2.X, ref p2);


            // CreateCurve reads these by index 0, 1 and 2 as start, mid and end, so the insertion
            // order matters.
            realPoints.Add(p1);
            realPoints.Add(p2);
            realPoints.Add(p3);
            return realPoints;
        }

        protected override bool GetIsValid()
        {
            if (!base.GetIsValid())
            {
                return false;
            }

            // Building the curve here means a validity check also fills SpanCurve and, on a first
            // build, raises the curve-changed notification.
            IPolyLine2D curve = GetCurve();
            if (curve == null)
            {
                return false;
            }
            if (GALVENO.Extension.IsZero(curve.Length, 0.000001))
            {
                return false;
            }

            int num_of_segments = curve.Segments.Count;
            // A curve with fewer than two segments is rejected before any joint is checked.
            if (num_of_segments < 2)
            {
                return false;
            }

            Point p = (Point)curve.StartPoint;
            // The tangent at parameter 0 of the first segment is compared with the +X axis.
            Vector vect_prev = curve.Segments[0].GetTangentOnSegment(ref p, 0.0);
            Vector vect_current = new Vector(1, 0);
            double angle = Vector.AngleBetween(vect_prev, vect_current);
            // The first tangent must be horizontal: the angle must be below 4e-6 degrees either way.
            if (!Extension.IsZero(angle, 0.000001) && !Extension.IsLesser(Math.Abs(angle) * 1000000, 4, 0.0000000001))
            {
                return false;
            }
            // Each joint compares the end tangent of segment s-1 with the start tangent of segment
            // s. The tangent call takes a point by reference, so p is first set to the start of
            // segment s-1, which is the end of the segment before it or the curve start.
            for (int s = 1; s < num_of_segments; s++)
            {
                if (s > 1)
                {
                    p = (Point)curve.Segments[s - 2].EndPoint;
                }
                else
                {
                    p = (Point)this.Curve.StartPoint;
                }
                vect_prev = curve.Segments[s - 1].GetTangentOnSegment(ref p, 1.0);
                p = (Point)curve.Segments[s - 1].EndPoint;
                vect_current = curve.Segments[s].GetTangentOnSegment(ref p, 0.0);
                angle = Vector.AngleBetween(vect_prev, vect_current);
                // The same tolerance as for the first tangent is used, so any kink between
                // consecutive segments makes the span invalid.
                if (!Extension.IsZero(angle, 0.000001) && !Extension.IsLesser(Math.Abs(angle) * 1000000, 4, 0.0000000001))
                {
                    return false;
                }
            }
            return true;
        }

        protected override bool GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
        {
            // The left half becomes a Type5 span and the right half stays Type4; both keep this
            // span's reference geometry and projection, and the outer start and end points are
            // kept.
            spanL = new TendonSourceGeometrySpanType5();
            spanR = new TendonSourceGeometrySpanType4();

            spanL.ReferenceGeometry = this.ReferenceGeometry;
            spanR.ReferenceGeometry = this.ReferenceGeometry;
            spanL.StartPoint = this.StartPoint;
            spanR.EndPoint = this.EndPoint;
            spanL.Projection = this.Projection;
            spanR.Projection = this.Projection;
            // The new joint point is a copy of the start point; a radius point is given minimum
            // radius 2.
            ITendonSourceGeometrySpanPointBase point = (this.StartPoint as TendonSourceGeometrySpanPointBase).Clone() as TendonSourceGeometrySpanPointBase;
            // The same cloned point object ends the left span and starts the right one, so the two
            // halves meet at one shared point.
            spanL.EndPoint = point;
            spanR.StartPoint = point;
            TendonSourceGeometrySpanPointRadius radiusPoint = point as TendonSourceGeometrySpanPointRadius;
            if (radiusPoint != null)
            {
                radiusPoint.MinRadius = 2;
            }
            (spanL as ITendonSourceGeometrySpanType5).MidPoint = this.MidPoint;
            (spanR as ITendonSourceGeometrySpanType4).MidPoint = (this.MidPoint as TendonSourceGeometrySpanPointBase).Clone() as TendonSourceGeometrySpanPointBase;
            // Always reports success; the left span keeps the original mid point object and the
            // right span holds a clone of it.
            return true;
        }

        protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
        {
            mergedSpan = null;
            // Only a Type1 neighbour yields a merged span, a new Type4 running from this start to
            // the neighbour's end; any other neighbour leaves mergedSpan null and returns false.
            if (spanWith is ITendonSourceGeometrySpanType1)
            {
                mergedSpan = new TendonSourceGeometrySpanType4();
                mergedSpan.ReferenceGeometry = this.ReferenceGeometry;
                mergedSpan.StartPoint = this.StartPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = this.Projection;
            }
            else if (spanWith is ITendonSourceGeometrySpanType2)
            {
            }
            else if (spanWith is ITendonSourceGeometrySpanType3)
            {
            }
            else if (spanWith is ITendonSourceGeometrySpanType4)
            {
            }
            else if (spanWith is ITendonSourceGeometrySpanType5)
            {
            }
            else if (spanWith is ITendonSourceGeometrySpanType6)
            {
            }

            return mergedSpan != null;
        }

        protected override bool GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
        {
            newSpan = null;
            // Only a request for type6 yields a span, a Type7 sharing this span's reference, end
            // points and projection; every other type returns false.
            switch (newType)
            {
                case SourceGeometrySpanType.type0:
                    break;
                case SourceGeometrySpanType.type1:
                    break;
                case SourceGeometrySpanType.type2:
                    break;
                case SourceGeometrySpanType.type3:
                    break;
                case SourceGeometrySpanType.type4:
                    break;
                case SourceGeometrySpanType.type5:
                    break;
                case SourceGeometrySpanType.type6:
                    newSpan = new TendonSourceGeometrySpanType7();
                    newSpan.ReferenceGeometry = this.ReferenceGeometry;
                    newSpan.StartPoint = this.StartPoint;
                    newSpan.EndPoint = this.EndPoint;
                    newSpan.Projection = this.Projection;
                    break;
            }
            return newSpan != null;
        }

        private IPolyLine2D CreateCurve()
        {
            // SpanCurve is the cache; once built, it is returned unchanged until something clears
            // it.
            if (SpanCurve != null)
            {
                return SpanCurve;
            }
            IList<Point> rps = GetRealPoints();
            Point p1 = (Point)rps[0];
            Point p2 = (Point)rps[1];
            Point p3 = (Point)rps[2];
            // These defaults, radius 1 and no straight length, apply unless the start point is a
            // radius point.
            double min_radius = 1.0;
            double straight_len = 0.0;
            if (this.StartPoint is ITendonSourceGeometrySpanPointRadius)
            {
                min_radius = (this.StartPoint as ITendonSourceGeometrySpanPointRadius).MinRadius;
                straight_len = (this.StartPoint as ITendonSourceGeometrySpanPointRadius).StraightLengthRight;
            }
            double h_l = p3.X - p1.X; // hdisatance between start & end point
            double min_len_ratio = 0.0; // minimal ratio betwen Mid point hdistance and start end end hdist

            // min_len_ratio is a straight run after the mid point, as a fraction of h_l; absolute
            // lengths are divided by h_l, and negative values become 0.
            if (this.MidPoint is ITendonSourceGeometrySpanPointHorizontalLength)
            {
                min_len_ratio = (this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Length;
                if (!(this.MidPoint as ITendonSourceGeometrySpanPointHorizontalLength).Relative)
                {
                    min_len_ratio = (GALVENO.Extension.IsGreater(h_l, 0.0, 0.00001) ? min_len_ratio / h_l : min_len_ratio);
                }
                if (GALVENO.Extension.IsLesser(min_len_ratio, 0, 0.0000000001))
                {
                    min_len_ratio = 0;
                }
                

                // overit zda neni zkracena delka
                double hl_end = p3.X - p2.X;
                // The run is capped at the room left between the mid and end points: with h_l 10,
                // p3.X − p2.X = 2 and ratio 0.3, the run is 3 > 2, so the ratio becomes 0.2.
                if (GALVENO.Extension.IsGreater(min_len_ratio * h_l, hl_end, 0.0000000001))
                {
                    min_len_ratio = hl_end / h_l;
                }

            }

            double h_dist = p2.X - p1.X;
            // canculation of coeficients of parabolla by point and asymptota
            double v_dist = p1.Y - p2.Y;
            // sign is +1 when the start lies above the mid point, which gives a < 0, a parabola
            // opening downward from p1; equal heights give sign 0.
            int sign = Math.Sign(v_dist);

            // Both slope terms stay 0 here, so the first arc leaves p1 with a horizontal tangent,
            // which GetIsValid requires.
            double b1 = 0;
            double b0 = 0;
            if (GALVENO.Extension.IsZero(straight_len, 0.000000001))
            {
                // With zero radius, a takes a large fixed coefficient instead of dividing by zero.
                double a = -1.0 * sign * 1000000;
                if (!GALVENO.Extension.IsZero(min_radius, 0.000000001))
                {
                    // a = −sign/(2R) gives the parabola y = a·x² a curvature of 1/R at its vertex;
                    // R = 5 with the start above the mid point gives a = −0.1.
                    a = -1.0 * sign / (2 * min_radius);
                }
                double c = (1000000);
                if (!GALVENO.Extension.IsZero(4 * (v_dist + b1 * h_dist + a * Math.Pow(h_dist, 2)), 0.000000001))
                {
                    // c is the coefficient of the second parabola, which passes through the mid
                    // point; the guard avoids a zero denominator.
                    c = (4 * a * ((v_dist + b0 * h_dist)) - Math.Pow((b1 - b0), 2)) / (4 * (v_dist + b1 * h_dist + a * Math.Pow(h_dist, 2)));
                }
                double x_k = 0;
                if (!GALVENO.Extension.IsZero(a - c, 0.000000001))
                {
                    // x_k is where the two parabolas meet with equal slope: a = −0.1, v_dist = 1
                    // and h_dist = 4 give c ≈ 0.1667, x_k = 2.5 and y_k = −0.625, and both slopes
                    // there are −0.5.
                    x_k = (b0 - b1 - 2 * c * h_dist) / (2 * (a - c));
                }
                double y_k = a * Math.Pow(x_k, 2) + b1 * x_k;

                SpanCurve = new PolyLine2D();
                SpanCurve.StartPoint = (LorvaVelPoint2D)p1;

                // When a is zero or the meeting point falls outside (0, h_dist), a straight line
                // from p1 to p2 replaces the two arcs.
                if (GALVENO.Extension.IsZero(a, 0.000000001) ||
                    GALVENO.Extension.IsLesserOrEqual(x_k, 0.0, 0.000001) ||
                    GALVENO.Extension.IsGreaterOrEqual(x_k, h_dist, 0.000001))
                {
                    ISegment2D segment = new LineSegment2D(p2);
                    SpanCurve.Segments.Add(segment);
                }
                else
                {
                    Point vertex = new Point(p1.X + x_k, p1.Y + y_k);
                    // Both arcs share the vertex point: the first is built from p1, and the second
                    // from p2 with the last argument set to true.
                    ISegment2D segment = ParabolicArcSegment2D.CreateByVertex(p1, vertex, false);
                    SpanCurve.Segments.Add(segment);

                    segment = ParabolicArcSegment2D.CreateByVertex(p2, vertex, true);
                    SpanCurve.Segments.Add(segment);
                }
            }
            else
            {
                // calculation of trajectory by straight length 
                int sign_x = Math.Sign(h_dist);
                double tol = 0.0000001;
                int iter = 1;
                bool solved = false;
                bool straight_solved = false;
                double solved_x1 = 0, solved_x2 = 0;
                double solved_y2 = 0, v_coef = 0;
                double fu = 0, f = 0, fu1 = 0, fu2 = 0;

                // iter starts at 1 and stops before 2, so this outer loop runs once.
                for (; iter < 2; iter++)
                {
                    double a = -sign / (2 * min_radius);
                    // sign is 0 when the start and mid points are at the same height; a is then
                    // zero, straight_solved stays false and a straight line is drawn.
                    if (GALVENO.Extension.IsZero(a, 0.000000001))
                    {
                        break;
                    }

                    int counter = 1;
                    // calculate src as min radius and get x1 abs-value. In first step calculate 
                    double src = -v_dist / h_dist;
                    double x1 = (src - b0) / (2 * a);
                    double src3 = 3 * src;
                    double x3 = (src3 - b0) / (2 * a);
                    double x2 = x1;
                    // A secant search on x2, the end of the first arc, runs for up to 99 steps:
                    // steps 1 and 2 evaluate x1 and x3, and later steps interpolate between them.
                    for (; counter < 100; counter++)
                    {
                        if (counter == 1)
                        {
                            x2 = x1;
                        }
                        else if (counter == 2)
                        {
                            x2 = x3;
                        }
                        else
                        {
                            // Equal residuals at both brackets would divide by zero, so the search
                            // stops with solved set but straight_solved false, which gives the
                            // straight-line fallback.
                            if (GALVENO.Extension.IsZero(fu2 - fu1, 0.000000001))
                            {
                                solved = true;
                                break;
                            }
                            x2 = x1 - (x3 - x1) / ((fu2 - fu1)) * fu1;
                        }
                        fu = a * Math.Pow(x2, 2) + b0 * x2;
                        // radius
                        double ds_dx = 2 * a * x2 + b0;
                        v_coef = ds_dx;
                        // A tangent straight of length straight_len runs from the arc end, so its
                        // horizontal step is straight_len/√(1+slope²) in the direction of h_dist;
                        // slope 0.75 and length 5 give a step of 4.
                        solved_x2 = x2 + sign_x * (straight_len / Math.Pow(1 + (2 * a * x2 + b0) * (2 * a * x2 + b0), 0.5));
                        // f is the intercept of the tangent line, so solved_y2 lies on that line.
                        f = fu - ds_dx * x2;

                        solved_y2 = ds_dx * solved_x2 + f;

                        // A straight that ends exactly at the mid X leaves no room for a second
                        // arc, so the search stops and straight_solved stays false.
                        if (GALVENO.Extension.IsZero(solved_x2 - h_dist, 0.000000001))
                        {
                            solved = true;
                            break;
                        }
                        // c fits a second parabola through the end of the straight and the mid
                        // point, with slope b1 at the mid point; ds is its slope mismatch with the
                        // straight at solved_x2, the residual the search drives toward zero.
                        double c = (solved_y2 + v_dist - b1 * (solved_x2 - h_dist)) / Math.Pow(solved_x2 - h_dist, 2);

                        double ds_end = b1 - 2 * c * h_dist;

                        double ds = 2 * c * solved_x2 + ds_end - ds_dx;

                        if (GALVENO.Extension.IsLesser(Math.Abs(ds), tol, 0.0000000001))
                        {
                            solved = true;
                            // store values
                            solved_x1 = x2;
                            double tx = sign_x * solved_x1;
                            double tx2 = sign_x * solved_x2;
                            // The result is accepted only when both x values lie strictly inside
                            // the span in the direction of h_dist and the arc end comes before the
                            // straight end; otherwise the line fallback is used.
                            if (GALVENO.Extension.IsGreater(tx, 0, 0.0000000001) &&
                                GALVENO.Extension.IsLesser(tx, sign_x * h_dist, 0.0000000001) &&
                                GALVENO.Extension.IsGreater(tx2, 0, 0.0000000001) &&
                                GALVENO.Extension.IsLesser(tx2, sign_x * h_dist, 0.0000000001) &&
                                GALVENO.Extension.IsLesser(tx, tx2, 0.0000000001))
                            {
                                // to zpusobi sinus
                                straight_solved = true;                                
                            }
                            break;
                        }

                        if (counter == 1)
                        {
                            fu1 = ds;
                        }
                        else if (counter == 2)
                        {
                            fu2 = ds;
                        }
                        else
                        {
                            // A new residual larger than both bracket residuals stops the search;
                            // otherwise the new point replaces the worse bracket, so x1 and x3
                            // always hold the two smallest absolute residuals found.
                            double tmpabs1 = Math.Abs(fu1);
                            double tmpabs2 = Math.Abs(fu2);
                            double tmpabs = Math.Abs(ds);

                            if (GALVENO.Extension.IsGreater(tmpabs, tmpabs1, 0.0000000001) && GALVENO.Extension.IsGreater(tmpabs, tmpabs2, 0.0000000001))
                            {
                                solved = true;
                                break;
                            }
                            else
                            {
                                if (GALVENO.Extension.IsLesser(tmpabs1, tmpabs2, 0.0000000001))
                                {
                                    if (GALVENO.Extension.IsLesser(tmpabs, tmpabs1, 0.0000000001))
                                    {
                                        fu2 = fu1;
                                        fu1 = ds;
                                        x3 = x1;
                                        x1 = x2;
                                    }
                                    else
                                    {
                                        if (GALVENO.Extension.IsLesser(tmpabs, tmpabs2, 0.0000000001))
                                        {
                                            fu2 = ds;
                                            x3 = x2;
                                        }
                                    }
                                }
                                else
                                {
                                    if (GALVENO.Extension.IsLesser(tmpabs, tmpabs2, 0.0000000001))
                                    {
                                        fu1 = fu2;
                                        fu2 = ds;
                                        x1 = x3;
                                        x3 = x2;
                                    }
                                    else
                                    {
                                        if (GALVENO.Extension.IsLesser(tmpabs, tmpabs1, 0.0000000001))
                                        {
                                            fu1 = ds;
                                            x1 = x2;
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // A solved search, accepted or not, also leaves the single pass of the outer
                    // loop.
                    if (solved)
                    {
                        break;
                    }
                }
                // finish calculation

                SpanCurve = new PolyLine2D();
                SpanCurve.StartPoint = (LorvaVelPoint2D)p1;
                // Without an accepted solution, a single line joins p1 to p2.
                if (!straight_solved)
                {
                    ISegment2D segment = new LineSegment2D(p2);
                    SpanCurve.Segments.Add(segment);
                }
                else
                {
                    // add first segment
                    Point vertex = new Point(p1.X + solved_x1, p1.Y + fu);
                    // The first arc runs from p1 to (solved_x1, fu) relative to p1, where fu is
                    // the height of the parabola at the accepted x2.
                    ISegment2D segment = ParabolicArcSegment2D.CreateByVertex(p1, vertex, false);
                    SpanCurve.Segments.Add(segment);

                    // add strait segment
                    Point tmp_p_arch = new Point(p1.X + solved_x2, p1.Y + solved_y2);
                    // The straight ends at the tangent point found by the search, which the second
                    // arc then reaches from p2.
                    segment = new LineSegment2D(tmp_p_arch);
                    SpanCurve.Segments.Add(segment);

                    // add second segment
                    segment = ParabolicArcSegment2D.CreateByVertex(p2, tmp_p_arch, true);
                    // The second arc is built from p2 toward the end of the straight, with the
                    // last argument set to true as for the two-arc shape.
                    SpanCurve.Segments.Add(segment);
                }
            }

            // delší min-ohybový úsek prvku
            Point prev_pt = p2;
            // A non-zero ratio adds a horizontal straight after the mid point at p2's height;
            // ratio 0.2 on a span of 10 extends it 2 past p2.X.
            if (!GALVENO.Extension.IsZero(min_len_ratio, 0.000001))
            {
                prev_pt.X = p2.X + min_len_ratio * Math.Abs(p3.X - p1.X);
                ISegment2D segment = new LineSegment2D(prev_pt);
                SpanCurve.Segments.Add(segment);
            }

            // len is the straight length read from the end point and decides which end segment is
            // used.
            double len = (this.EndPoint as ITendonSourceGeometrySpanPoint).StraightLength;

            ISegment2D end_segment;
            // A level end uses a plain line to p3.
            if (GALVENO.Extension.IsZero(p3.Y - prev_pt.Y, 0.000001))
            {
                end_segment = new LineSegment2D(p3);
            }
            else if (GALVENO.Extension.IsZero(p3.X - prev_pt.X, 0.000001))
            {
                // When prev_pt and p3 share an X, a straight line goes to p3.
                end_segment = new LineSegment2D(p3);
            }
            else if (!GALVENO.Extension.IsZero(len, 0.000001) && Math.Sign(len) > 0)
            {
                // Fits an arc from prev_pt followed by a straight of length len ending at p3; v is
                // the horizontal extent of that straight and fu0 is its vertical rise.
                double tol4 = 0.0001;
                b0 = 0;
                double x4 = p3.X - prev_pt.X;
                double y4 = p3.Y - prev_pt.Y;
                double v = len;

                double v_coef = (b0 * x4 + y4) / (Math.Pow(x4, 2) - Math.Pow(v, 2));
                double fu0 = v * (2 * v_coef * (v - x4) + b0);
                for (; Math.Abs(len - Math.Sqrt(Math.Pow(v, 2) + Math.Pow(fu0, 2))) >= tol4; )
                {
                    // Each pass scales v by len divided by the current straight length until that
                    // length is within tol4 of len; len 5 and a current length of 5.5 scale v by
                    // about 0.909.
                    v *= (len / Math.Sqrt(Math.Pow(v, 2) + Math.Pow(fu0, 2)));
                    v_coef = (b0 * x4 + y4) / (Math.Pow(x4, 2) - Math.Pow(v, 2));
                    fu0 = v * (2 * v_coef * (v - x4) + b0);
                }
                Point mpt = new Point(p3.X - v, p3.Y + fu0);
                // If the straight would begin before prev_pt, its start is pulled back to prev_pt
                // and the arc collapses.
                if (GALVENO.Extension.IsLesser(mpt.X, prev_pt.X, 0.0000000001))
                {
                    mpt = new Point(prev_pt.X, prev_pt.Y);
                }

                // A zero-length arc is skipped, and the line to p3 follows in either case.
                if (!GALVENO.Extension.IsZero((Point.Subtract(mpt, prev_pt)).Length, 0.000001))
                {
                    end_segment = ParabolicArcSegment2D.CreateByVertex(prev_pt, mpt, false);
                    SpanCurve.Segments.Add(end_segment);
                }

                end_segment = new LineSegment2D(p3);
            }
            else
            {
                // With zero or negative len, a single arc joins prev_pt to p3, with p3 given as
                // its vertex.
                end_segment = ParabolicArcSegment2D.CreateByVertex(prev_pt, p3, false);
            }

            SpanCurve.Segments.Add(end_segment);
            // The curve is announced through the base class before it is returned; later calls hit
            // the cache at the top and do not announce it again.
            base.InvokeCurveChanged(SpanCurve);

            return SpanCurve;
        }
    }
}
