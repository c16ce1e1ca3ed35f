/*
 * Defines a tendon span mirroring Type6: here the start point optionally supplies the radius, and
 * the curve begins with a parabola whose vertex is at the start point, followed by a straight
 * tangent line to the end point when needed. Real points and the curve are built once and cached,
 * GetIsValid requires a horizontal start and kink-free joints, and the split, merge and change
 * methods create spans of other types that reuse this span's points, reference geometry and
 * projection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;
using SyneLin.BriviDex;
using Perst;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Type 7 span : 7 = U - P2 - R
    /// </summary>
    [BriviDexIgnoreClassAttribute]
    class TendonSourceGeometrySpanType7 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType6
    {
        public override void OnLoad()
        {
            base.OnLoad();
        }

        protected override SourceGeometrySpanType GetSpanType()
        {
            return SourceGeometrySpanType.Type7;
        }

        protected override IPolyLine2D GetCurve()
        {
            return CreateCurve();
        }

        /// <summary>
        /// Only the two end points define this span; the radius comes from the start point.
        /// </summary>
        protected override IList<ITendonSourceGeometrySpanPointBase> GetPoints()
        {
            IList<ITendonSourceGeometrySpanPointBase> points = new List<ITendonSourceGeometrySpanPointBase>();
            points.Add(StartPoint);
            points.Add(EndPoint);
            return points;
        }

        protected override void ChangeSpanPoints(IDictionary<ITendonSourceGeometrySpanPointBase, ITendonSourceGeometrySpanPointBase> point2point)
        {
            base.ChangeSpanPoints(point2point);
        }

        protected override IList<Point> GetRealPoints()
        {
            if (realPoints != null)
            {
                return realPoints;
            }

            realPoints = new List<Point>();
            Point startPoint = new Point();
            Point endPoint = new Point();
            // Real points are placed at the bottom line's start X and last end X, as in Type6, and
            // cached in realPoints after the first call.
            SetPointVerticalValue(StartPoint, BottomLine.StartPoint.X, ref startPoint);
            SetPointVerticalValue(EndPoint, BottomLine.Segments[BottomLine.Segments.Count - 1].EndPoint.X, ref endPoint);
            realPoints.Add(startPoint);
            realPoints.Add(endPoint);
            return realPoints;
        }

        protected override bool GetIsValid()
        {
            if (!base.GetIsValid())
            {
                return false;
            }

            IPolyLine2D curve = GetCurve();

            if (curve == null)
            {
                return false;
            }

            if (Extension.IsZero(curve.Length, 1E-06))
            {
                return false;
            }

            int segCount = curve.Segments.Count;
            if (segCount < 1)
            {
                return false;
            }

            Point activePoint;
            Vector vLeft, vRight;

            // The first segment's start tangent must be horizontal whatever the number of
            // segments; with a straight-line fallback this holds only for points at practically
            // the same height.
            activePoint = (Point)curve.StartPoint;
            vLeft = curve.Segments[0].GetTangentOnSegment(ref activePoint, 0.0);

            vRight = new Vector(1.0, 0.0);
            if (!Vector.AngleBetween(vLeft, vRight).IsZero(1E-05))
            {
                return false;
            }

            // Each joint must be kink-free: the left segment's end tangent and the right segment's
            // start tangent may differ by at most 1e-5 degrees.
            for (int i = 1; i < segCount; i++)
            {
                if (i > 1)
                {
                    activePoint = (Point)curve.Segments[i - 2].EndPoint;
                }
                else
                {
                    activePoint = (Point)Curve.StartPoint;
                }

                vLeft = curve.Segments[i - 1].GetTangentOnSegment(ref activePoint, 1.0);
                activePoint = (Point)curve.Segments[i - 1].EndPoint;
                vRight = curve.Segments[i].GetTangentOnSegment(ref activePoint, 0.0);

                if (!Vector.AngleBetween(vLeft, vRight).IsZero(1E-05))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Splits into a Type5 from the start point to a clone of the start point, and a Type7 from
        /// that clone to the end point; the clone object is shared by both spans and success is
        /// always reported.
        /// </summary>
        protected override Boolean GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
        {
            spanL = new TendonSourceGeometrySpanType5(); // в = P3 - R - P4
            spanR = new TendonSourceGeometrySpanType7(); // в = U - P2 - R

            spanL.ReferenceGeometry = ReferenceGeometry;
            spanR.ReferenceGeometry = ReferenceGeometry;

            spanL.StartPoint = StartPoint;
            spanR.EndPoint = EndPoint;

            spanL.Projection = Projection;
            spanR.Projection = Projection;

            // internal point
            TendonSourceGeometrySpanPointBase newPoint = ((Persistent)(StartPoint as TendonSourceGeometrySpanPointBase)).Clone() as TendonSourceGeometrySpanPointBase;

            spanL.EndPoint = newPoint;
            spanR.StartPoint = newPoint;

            // change radius value for LShape
            TendonSourceGeometrySpanPointRadius radiusPoint = newPoint as TendonSourceGeometrySpanPointRadius;
            // A radius clone gets radius 2, whatever the copied value.
            if (radiusPoint != null)
            {
                radiusPoint.MinRadius = 2;
            }

            // change midpoint for LShape
            TendonSourceGeometrySpanPointHorizontalLength midPoint =
                new TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom.Left, 0.5);

            // The left Type5 midpoint, 0.5 from the left, takes the vertical settings of this
            // span's end point.
            midPoint.VerticalDistance = EndPoint.VerticalDistance;
            midPoint.VerticalDistanceValue = EndPoint.VerticalDistanceValue;

            ((TendonSourceGeometrySpanType5)spanL).MidPoint = midPoint;

            return true;
        }

        protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
        {
            mergedSpan = null;

            // Only a Type1 neighbour merges, into a Type7 from this start to its end; every other
            // type leaves mergedSpan null and returns false.
            if (spanWith is TendonSourceGeometrySpanType1)
            {
                // (7) + (1) = S
                mergedSpan = new TendonSourceGeometrySpanType7();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;

                mergedSpan.StartPoint = StartPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;

            }
            else if (spanWith is TendonSourceGeometrySpanType2 ||
                     spanWith is TendonSourceGeometrySpanType3 ||
                     spanWith is TendonSourceGeometrySpanType4 ||
                     spanWith is TendonSourceGeometrySpanType5 ||
                     spanWith is TendonSourceGeometrySpanType6)
            {

                // (7) + (2) = (2)
                // (7) + (3) = (2)     
                // (7) + (4) = (2)
                // (7) + (5) = (7)
                // (7) + (6) = (6)

                // none   

            }
            else if (spanWith is TendonSourceGeometrySpanType7)
            {
                // (7) + (7) = ()
            }

            return (mergedSpan != null);
        }

        protected override Boolean GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
        {
            newSpan = null;

            // Only a change to Type4 is supported, keeping both end points and adding a midpoint
            // 0.5 from the left with the start point's vertical settings.
            switch (newType)
            {
                case SourceGeometrySpanType.Type1:
                    break;
                case SourceGeometrySpanType.Type2:
                    break;
                case SourceGeometrySpanType.Type3:
                    break;
                case SourceGeometrySpanType.Type4:
                    // в = P2 - U
                    newSpan = new TendonSourceGeometrySpanType4();
                    newSpan.ReferenceGeometry = ReferenceGeometry;
                    newSpan.StartPoint = StartPoint;

                    TendonSourceGeometrySpanPointHorizontalLength midPoint =
                       new TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom.Left, 0.5)
                       {
                           VerticalDistance = StartPoint.VerticalDistance,
                           VerticalDistanceValue = StartPoint.VerticalDistanceValue
                       };

                    (newSpan as TendonSourceGeometrySpanType4).MidPoint = midPoint;
                    newSpan.EndPoint = EndPoint;
                    newSpan.Projection = Projection;
                    break;
                case SourceGeometrySpanType.Type5:
                    break;
                case SourceGeometrySpanType.Type6:
                    break;
                case SourceGeometrySpanType.Type7:
                    break;
            }

            return (newSpan != null);
        }

        private new IPolyLine2D CreateCurve()
        {
            if (SpanCurve != null)
            {
                return SpanCurve;
            }
            IList<Point> points = GetRealPoints();


            Point p2 = points[0];
            Point p3 = points[1];
            // Defaults to radius 1; unlike Type6, the radius read from the start point is taken as
            // its absolute value.
            double radius = 1.0;
            if (StartPoint is ITendonSourceGeometrySpanPointRadius)
            {
                radius = Math.Abs((StartPoint as ITendonSourceGeometrySpanPointRadius).MinRadius);
            }

            //---------------------------------------------------
            // p2 - p3
            double deltaX = p3.X - p2.X;
            // The height difference is p2 minus p3, the reverse of Type6, so the same formulas
            // place the vertex at p2 and measure u forward from it.
            double deltaY = p2.Y - p3.Y;

            int signDeltaY = Math.Sign(deltaY);
            int signDeltaX = Math.Sign(deltaX);

            double d = 0;

            // M = -sign(dY)/(2R) gives the parabola curvature 1/R at its vertex p2 and opens it
            // toward p3's height.
            double momentL = -signDeltaY * 1e6;
            if (!radius.IsZero(1E-09))
            {
                momentL = -signDeltaY / (2.0 * radius);
            }

            // проверка на наличие корней для КВУ дальше по коду
            // (M*p*p + d*p + Y )
            double sqrtParameter = (momentL * (momentL * deltaX * deltaX + d * deltaX + deltaY));

            //---------------------------------------------------
            SpanCurve = new PolyLine2D();
            SpanCurve.StartPoint = p2;

            ISegment2D seg;
            // A negative quarter discriminant means no line from p3 can touch the parabola, so a
            // single straight line is used; a zero radius or zero height difference does the same.
            if (sqrtParameter.IsLesser(0, 1E-10) || radius.IsZero(1E-09)
                || deltaY.IsZero(1E-6))// линия
            {
                seg = new LineSegment2D(p3);
                SpanCurve.Segments.Add(seg);
            }
            else if (sqrtParameter.IsZero(1E-09))
            {
                // Zero means p3 lies on the parabola, so one arc with its vertex at p2 reaches it:
                // p2 (0,1), p3 (10,0), R 50 gives M = -0.01 and sqrtParameter 0.
                seg = ParabolicArcSegment2D.CreateByVertex(p2, p3, false);
                SpanCurve.Segments.Add(seg);
            }
            else
            {
                // xLC and yLC locate the tangent point from p2. Example: p2 (0,1), p3 (10,0), R 20
                // gives xLC 2.254 and yLC -0.127, so lineP is (2.254, 0.873), where the arc and
                // the line to p3 both have slope -0.1127.
                double xLC = (momentL * deltaX + signDeltaX * signDeltaY * Math.Sqrt(sqrtParameter)) / momentL;
                double yLC = momentL * Math.Pow(xLC, 2.0) + d * xLC;

                Point lineP = new Point(p2.X + xLC, p2.Y + yLC);

                seg = ParabolicArcSegment2D.CreateByVertex(p2, lineP, false);
                SpanCurve.Segments.Add(seg);

                // No line is added when the arc already ends at p3.
                if (!lineP.IsEqualWithTolerance(p3, 1e-9))
                {
                    seg = new LineSegment2D(p3);
                    SpanCurve.Segments.Add(seg);
                }

            }

            // Listeners are notified only when the curve is newly built, not on a cached return.
            InvokeCurveChanged(SpanCurve);

            return SpanCurve;
        }
    }
}
