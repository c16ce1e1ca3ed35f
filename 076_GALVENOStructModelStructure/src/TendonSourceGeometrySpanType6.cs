/*
 * Defines a tendon span whose curve runs from its start point to its end point, with the end point
 * optionally giving a minimum radius. CreateCurve builds and caches the curve from two real points
 * placed at the ends of the bottom line: a parabola whose vertex is at the end point, preceded by
 * a straight tangent line when needed, or a single straight line when no parabola fits. GetIsValid
 * checks this curve for kinks and end direction, and the split, merge and change methods build
 * spans of other types that reuse this span's points, reference geometry and projection.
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
    /// Type 6 span : в = P2 - P3 - R
    /// </summary>
    [BriviDexIgnoreClassAttribute]
    class TendonSourceGeometrySpanType6 : TendonSourceGeometrySpan, ITendonSourceGeometrySpanType6
    {
        public override void OnLoad()
        {
            base.OnLoad();
        }

        protected override SourceGeometrySpanType GetSpanType()
        {
            return SourceGeometrySpanType.Type6;
        }

        protected override IPolyLine2D GetCurve()
        {
            return CreateCurve();
        }

        /// <summary>
        /// Only the two end points define this span; the radius is read from the end point.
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
            // The list is built on the first call and returned as is after that.
            if (realPoints != null)
            {
                return realPoints;
            }

            realPoints = new List<Point>();
            Point startPoint = new Point();
            Point endPoint = new Point();
            // The start sits at the X of the bottom line's start and the end at the X of its last
            // segment's end; SetPointVerticalValue then completes each point from its span point.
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
            // For each joint between segment i-1 and segment i, the end tangent of the left
            // segment must point the same way as the start tangent of the right one; activePoint
            // is set to the left segment's start before its tangent is taken.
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

                // Vector.AngleBetween returns degrees, so the allowed kink is 1e-5 degrees.
                if (!Vector.AngleBetween(vLeft, vRight).IsZero(1E-05))
                {
                    return false;
                }
            }

            if (segCount > 2)
            {
                activePoint = (Point)curve.Segments[segCount - 2].EndPoint;
                vLeft = curve.Segments[segCount - 1].GetTangentOnSegment(ref activePoint, 1.0);
                vRight = new Vector(1.0, 0.0);
                if (!Vector.AngleBetween(vLeft, vRight).IsZero(1E-05))
                {
                    return false;
                }
            }

            // A single segment must end horizontally; with a straight-line fallback this holds
            // only when both points are at practically the same height, so a sloped line fails
            // here.
            if (segCount == 1) // только P2-P3
            {
                // only first segment (isValid by parent)
                activePoint = (Point)curve.StartPoint;
                vLeft = curve.Segments[0].GetTangentOnSegment(ref activePoint, 1.0);

                vRight = new Vector(1.0, 0.0);
                if (!Vector.AngleBetween(vLeft, vRight).IsZero(1E-05))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Splits into a Type6 from the start point to a new internal point and a Type5 from that
        /// point to the end point, and always reports success.
        /// </summary>
        protected override Boolean GetSplitedSpan(out ITendonSourceGeometrySpan spanL, out ITendonSourceGeometrySpan spanR)
        {
            spanL = new TendonSourceGeometrySpanType6(); // в = P2 - P3 - R
            spanR = new TendonSourceGeometrySpanType5(); // в = P3 - R - P4

            spanL.ReferenceGeometry = ReferenceGeometry;
            spanR.ReferenceGeometry = ReferenceGeometry;

            spanL.StartPoint = StartPoint;
            spanR.EndPoint = EndPoint;

            spanL.Projection = Projection;
            spanR.Projection = Projection;

            // internal point
            TendonSourceGeometrySpanPointBase newPoint = ((Persistent)(EndPoint as TendonSourceGeometrySpanPointBase)).Clone() as TendonSourceGeometrySpanPointBase;

            // The one cloned point object is shared as the left span's end and the right span's
            // start.
            spanL.EndPoint = newPoint;
            spanR.StartPoint = newPoint;

            // change radius value for LShape
            TendonSourceGeometrySpanPointRadius radiusPoint = newPoint as TendonSourceGeometrySpanPointRadius;
            // If the clone is a radius point, its radius is set to 2 whatever the copied value.
            if (radiusPoint != null)
            {
                radiusPoint.MinRadius = 2;
            }

            // change midpoint for LShape
            TendonSourceGeometrySpanPointHorizontalLength midPoint =
                new TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom.Left, 0.5);

            // The Type5 midpoint is placed 0.5 from the left and takes its vertical distance
            // settings from the end point.
            midPoint.VerticalDistance = EndPoint.VerticalDistance;
            midPoint.VerticalDistanceValue = EndPoint.VerticalDistanceValue;

            ((TendonSourceGeometrySpanType5)spanR).MidPoint = midPoint;

            return true;
        }

        protected override bool GetMergedSpan(ITendonSourceGeometrySpan spanWith, out ITendonSourceGeometrySpan mergedSpan)
        {
            mergedSpan = null;

            // Only Type4, Type5 and Type7 neighbours merge; for the others mergedSpan stays null
            // and false is returned.
            if (spanWith is TendonSourceGeometrySpanType1 ||
                spanWith is TendonSourceGeometrySpanType2 ||
                spanWith is TendonSourceGeometrySpanType3)
            {
                // (6) + (1) = (2) S
                // (6) + (2) = (2)
                // (6) + (3) = (2)     
                // (6) + (6) = ()

                // none       
            }
            else if (spanWith is TendonSourceGeometrySpanType4)
            {
                // (6) + (4) = (2)

                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;

                // With Type4 the result is a Type2 from this start to the other span's end,
                // reusing the Type4 midpoint object.
                mergedSpan.StartPoint = this.StartPoint;
                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint =
                    (spanWith as ITendonSourceGeometrySpanType4).MidPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;
            }
            else if (spanWith is TendonSourceGeometrySpanType5)
            {
                // (6) + (5) = (6)
                mergedSpan = new TendonSourceGeometrySpanType6();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;

                // With Type5 the result is again a Type6 from this start to the other span's end,
                // dropping the point between them.
                mergedSpan.StartPoint = this.StartPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;
            }
            else if (spanWith is TendonSourceGeometrySpanType6)
            {
                //none
            }
            else if (spanWith is TendonSourceGeometrySpanType7)
            {
                //(6) + (7) = (2)

                mergedSpan = new TendonSourceGeometrySpanType2();
                mergedSpan.ReferenceGeometry = ReferenceGeometry;

                // With Type7 the result is a Type2 whose new midpoint, 0.5 from the left, copies
                // this span's end-point vertical settings.
                mergedSpan.StartPoint = this.StartPoint;

                TendonSourceGeometrySpanPointHorizontalLength midPoint =
                    new TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom.Left, 0.5)
                    {
                        VerticalDistance = this.EndPoint.VerticalDistance,
                        VerticalDistanceValue = this.EndPoint.VerticalDistanceValue
                    };

                (mergedSpan as TendonSourceGeometrySpanType2).MidPoint = midPoint;
                mergedSpan.EndPoint = spanWith.EndPoint;
                mergedSpan.Projection = Projection;

            }

            return (mergedSpan != null);
        }

        protected override Boolean GetChangedSpan(SourceGeometrySpanType newType, out ITendonSourceGeometrySpan newSpan)
        {
            newSpan = null;

            // Only a change to Type3 is supported; every other target leaves newSpan null and
            // returns false.
            switch (newType)
            {
                case SourceGeometrySpanType.Type1: // D
                    break;
                case SourceGeometrySpanType.Type2:
                    break;
                case SourceGeometrySpanType.Type3:
                    // в = P2 - U
                    newSpan = new TendonSourceGeometrySpanType3();
                    newSpan.ReferenceGeometry = ReferenceGeometry;
                    newSpan.StartPoint = StartPoint;
                    TendonSourceGeometrySpanPointHorizontalLength midPoint =
                        new TendonSourceGeometrySpanPointHorizontalLength(HorizontalDistanceFrom.Left, 0.5)
                        {
                            VerticalDistance = EndPoint.VerticalDistance,
                            VerticalDistanceValue = EndPoint.VerticalDistanceValue
                        };

                    (newSpan as TendonSourceGeometrySpanType3).MidPoint = midPoint;
                    newSpan.EndPoint = EndPoint;
                    newSpan.Projection = Projection;
                    break;
                case SourceGeometrySpanType.Type4:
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

        /// <summary>
        /// Returns the cached SpanCurve if present; otherwise builds it and raises
        /// InvokeCurveChanged once.
        /// </summary>
        private new IPolyLine2D CreateCurve()
        {
            if (SpanCurve != null)
            {
                return SpanCurve;
            }
            IList<Point> points = GetRealPoints();

            Point p2 = points[0];
            Point p3 = points[1];

            // Without a radius point at the end, a radius of 1 is used.
            double radius = 1.0;
            if (EndPoint is ITendonSourceGeometrySpanPointRadius)
            {
                radius = (EndPoint as ITendonSourceGeometrySpanPointRadius).MinRadius;
            }

            //---------------------------------------------------
            // p2 - p3
            double deltaX = p3.X - p2.X;
            double deltaY = p3.Y - p2.Y;

            int signDeltaY = Math.Sign(deltaY);
            int signDeltaX = Math.Sign(deltaX);

            double d = 0;

            // momentL is the coefficient M of the parabola y = M*u*u with its vertex at p3, where
            // u is the horizontal distance back from p3; M = 1/(2R) gives curvature 1/R at the
            // vertex, and its sign opens the parabola toward p2's height.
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
            // sqrtParameter is the quarter discriminant of M*u*u - 2*M*dX*u - dY = 0, whose root u
            // is where a line from p2 touches the parabola. Negative means no tangent line exists,
            // so a straight line p2-p3 is used, as it is for a zero radius or zero height
            // difference. Example: p2 (0,0), p3 (10,1), R 100 gives M = -0.005 and sqrtParameter
            // -0.0025, hence a line.
            if (sqrtParameter.IsLesser(0, 1E-10) || radius.IsZero(1E-09)
                || deltaY.IsZero(1E-6))
            {
                seg = new LineSegment2D(p3);
                SpanCurve.Segments.Add(seg);
            }
            else if (sqrtParameter.IsZero(1E-09))
            {
                // Zero means p2 lies on the parabola itself, so one arc is enough: p2 (0,0), p3
                // (10,1), R 50 gives M = -0.01 and sqrtParameter 0.
                seg = ParabolicArcSegment2D.CreateByVertex(p3, p2, true);
                SpanCurve.Segments.Add(seg);
            }
            else
            {
                // xLC is the tangent point's distance back from p3 and yLC its height offset.
                // Example: p2 (0,0), p3 (10,1), R 20 gives M = -0.025, sqrtParameter 0.0375, xLC
                // 2.254 and yLC -0.127, so lineP is (7.746, 0.873), where the line from p2 and the
                // parabola both have slope 0.1127.
                double xLC = (momentL * deltaX + signDeltaX * signDeltaY * Math.Sqrt(sqrtParameter)) / momentL;
                double yLC = momentL * Math.Pow(xLC, 2.0) + d * xLC;

                Point lineP = new Point(p3.X - xLC, p3.Y + yLC);

                // The line is skipped when the tangent point coincides with p2.
                if (!lineP.IsEqualWithTolerance(p2, 1e-9))
                {
                    seg = new LineSegment2D(lineP);
                    SpanCurve.Segments.Add(seg);
                }

                seg = ParabolicArcSegment2D.CreateByVertex(p3, lineP, true);
                SpanCurve.Segments.Add(seg);
            }

            InvokeCurveChanged(SpanCurve);

            return SpanCurve;
        }
    }
}
