/*
 * Builds profile curves along beam spans. X is measured along the span from BeginDx to EndDx, and
 * Y comes from the span's top or bottom values shifted by the begin, middle and end distances.
 * CreateSpanGeometry returns a 3D polyline of chained parabolic segments whose number and shape
 * depend on BeamSpan.GetSpanType. CreateFergusonGeometryBySpans appends Ferguson control points
 * for a sequence of spans to one shared 2D curve. Mirrored cases reverse the BeamSpan in place and
 * then restore it within the same call.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure.Prestress.Tools
{
    public static class SpanGeometryCreator
    {
        /// <summary>
        /// Spans are handled in list order and all write into the same curve, so each span's
        /// control points follow those of the previous span.
        /// </summary>
        public static IFergusonCubicPolycurve2D CreateFergusonGeometryBySpans(IList<BeamSpan> spans,
                                                                              double distBegin, double distMiddle, double distEnd)
        {
            IFergusonCubicPolycurve2D curve = new FergusonCubicPolycurve2D();
            foreach (var span in spans)
            {
                switch (span.GetSpanType())
                {
                    case BeamSpanType.Type1:
                        CreateSpanFergusonGeometryType1(span, distBegin, distMiddle, distEnd, curve);
                        break;
                    case BeamSpanType.Type2:
                        CreateSpanFergusonGeometryType2(span, distBegin, distMiddle, distEnd, curve);
                        break;
                    case BeamSpanType.Type3:
                        // Reverse is called again after the build, so the caller's span ends in
                        // its original orientation.
                        span.Reverse();
                        GeomOperation.Reverse(CreateSpanGeometryType2(span, distBegin, distMiddle, distEnd));
                        span.Reverse();
                        break;
                    case BeamSpanType.Type4:
                        break;
                    default:
                        break;
                }
            }
            return curve;
        }

        /// <summary>
        /// Returns null for Type5, Type6 and any other case that has no branch, so callers must
        /// check the result.
        /// </summary>
        public static IPolyLine3D CreateSpanGeometry(BeamSpan span, double distBegin, double distMiddle, double distEnd)
        {
            IPolyLine3D spanLine = null;
            switch (span.GetSpanType())
            {
                case BeamSpanType.Type1:
                    spanLine = CreateSpanGeometryType1(span, distBegin, distMiddle, distEnd);
                    break;
                case BeamSpanType.Type2:
                    spanLine = CreateSpanGeometryType2(span, distBegin, distMiddle, distEnd);
                    break;
                case BeamSpanType.Type3:
                    // Reversing a Rigid-to-Free span makes it Free-to-Rigid, which the Type2
                    // builder can draw. Reversing the resulting polyline makes it run from the
                    // original begin to the original end, and the second Reverse restores the
                    // span.
                    span.Reverse();
                    spanLine = GeomOperation.Reverse(CreateSpanGeometryType2(span, distBegin, distMiddle, distEnd));
                    span.Reverse();
                    break;
                case BeamSpanType.Type4:
                    spanLine = CreateSpanGeometryType4(span, distBegin, distMiddle, distEnd);
                    break;
                default:
                    break;
            }
            return spanLine;
        }

        private static void CreateSpanFergusonGeometryType2(BeamSpan span, double distBegin, double distMiddle, double distEnd,
                                                            IFergusonCubicPolycurve2D curve)
        {

            const double A2N = 3.0;
            const double a1 = 0.6;

            double cx = 0;
            double cy = 0;
            if (Extension.IsLesser(span.Direction, 0))
            {
                cx = span.BeginBottom + (span.EndBottom - span.BeginBottom) / (1 - a1);
                cy = span.EndTop - distEnd;
            }
            else
            {
                cx = span.BeginTop + (span.EndTop - span.BeginTop) / (1 - a1);
                cy = span.EndBottom + distEnd;
            }
            cx -= distMiddle * Math.Sign(cx);

            double B2N = 2.0 * (Math.Abs(cx) + Math.Abs(cy)) * A2N / (a1 * Math.Pow(span.GetLength(), 2)) / a1 * (Math.Abs(cx) + Math.Abs(cy));
            if (Extension.IsGreater(span.Direction, 0))
            {
                B2N *= -1;
            }
        }

        /// <summary>
        /// Adds the start point only while the curve is empty, so a following span reuses the
        /// previous span's end point instead of duplicating it. For BeginDx 0, EndDx 10 and
        /// distMiddle 0.1, the points are (0, 0), (5, -0.1) and (10, 0). Their tangents are (2.5,
        /// -0.1), zero and (-2.5, -0.1).
        /// </summary>
        private static void CreateSpanFergusonGeometryType1(BeamSpan span, double distBegin, double distMiddle, double distEnd,
                                                            IFergusonCubicPolycurve2D curve)
        {
            IFergusonControlPoint cPoint1 = null;
            if (curve.ControlPoints.Count == 0)
            {
                cPoint1 = new FergusonControlPoint();

                cPoint1.P = new System.Windows.Point(span.BeginDx, 0);
                cPoint1.V = new System.Windows.Vector(span.GetLength() / 4, -distMiddle);
                cPoint1.NextDirection = 1;
                curve.ControlPoints.Add(cPoint1);
            }

            IFergusonControlPoint cPoint2 = new FergusonControlPoint();
            // Half the length is added to BeginDx without a sign, so this point lies between the
            // ends when BeginDx is less than EndDx.
            cPoint2.P = new System.Windows.Point(span.BeginDx + span.GetLength() / 2, -distMiddle);
            cPoint2.V = new System.Windows.Vector(0, 0);
            cPoint2.NextDirection = 1;
            curve.ControlPoints.Add(cPoint2);

            IFergusonControlPoint cPoint3 = new FergusonControlPoint();
            cPoint3.P = new System.Windows.Point(span.EndDx, 0);
            cPoint3.V = new System.Windows.Vector(-span.GetLength() / 4, -distMiddle);
            cPoint3.NextDirection = 1;
            curve.ControlPoints.Add(cPoint3);

        }

        /// <summary>
        /// Builds a single parabola through both span ends at Y = 0 and a middle point at mid-span.
        /// </summary>
        internal static IPolyLine3D CreateSpanGeometryType1(BeamSpan span, double distBegin, double distMiddle, double distEnd)
        {
            IPoint3D point1 = new Point3D();
            IPoint3D point2 = new Point3D();
            IPoint3D point3 = new Point3D();

            // direction is -1 when the span runs toward smaller positions, which keeps the
            // midpoint between BeginDx and EndDx.
            double direction = 1;
            if (Extension.IsGreater(span.BeginDx, span.EndDx))
            {
                direction = -1;
            }


            point1.X = span.BeginDx;
            point1.Y = 0;
            point2.X = span.BeginDx + span.GetLength() / 2 * direction;
            double y2 = 0;
            // A negative span.Direction takes the mid-span value from the bottom values; any other
            // value takes it from the top values.
            if (Extension.IsLesser(span.Direction, 0))
            {
                y2 = (span.BeginBottom + span.EndBottom) / 2.0;
            }
            else
            {
                y2 = (span.BeginTop + span.EndTop) / 2.0;
            }
            // Moves the mid value toward zero by distMiddle: tops of 0.5 and 0.3 with distMiddle
            // 0.05 give y2 = 0.4 and a Y of 0.35. When y2 is exactly zero, Math.Sign returns 0 and
            // no offset is applied.
            point2.Y = y2 - distMiddle * Math.Sign(y2);
            point3.X = span.EndDx;
            point3.Y = 0;
            IArcSegment3D arc = new ParabolaSegment3D(point1, point2, point3);
            PolyLine3D line = new PolyLine3D();
            line.Add(arc);
            return line;
        }

        /// <summary>
        /// Builds three chained parabolas for a span that is free at the begin and rigid at the
        /// end. They run from (BeginDx, 0) to cx at 0.4 of the length, then to a point near the
        /// end, then to cy at EndDx. Each segment starts at the previous segment's end point, so
        /// the polyline is continuous.
        /// </summary>
        internal static IPolyLine3D CreateSpanGeometryType2(BeamSpan span, double distBegin, double distMiddle, double distEnd)
        {
            PolyLine3D line = new PolyLine3D();

            double direction = 1;
            if (Extension.IsGreater(span.BeginDx, span.EndDx))
            {
                direction = -1;
            }

            const double A2N = 3;
            const double A1 = 0.6;

            double cx = 0;
            double cy = 0;
            // cx is BeginTop plus the change in top values divided by 1 - A1, moved toward zero by
            // distMiddle: 0.3, 0.5 and 0.05 give 0.3 + 0.2 / 0.4 - 0.05 = 0.75. cy is the other
            // face's end value shifted by distEnd. A negative Direction swaps which face is used
            // for each.
            if (Extension.IsLesser(span.Direction, 0))
            {
                cx = span.BeginBottom + (span.EndBottom - span.BeginBottom) / (1 - A1);
                cy = span.EndTop - distEnd;
            }
            else
            {
                cx = span.BeginTop + (span.EndTop - span.BeginTop) / (1 - A1);
                cy = span.EndBottom + distEnd;
            }
            cx -= distMiddle * Math.Sign(cx);

            // B2N is a fraction of the span length, and B1N is a Y offset. With cx 0.75, cy -0.45
            // and length 20, B2N = 7.2 / 240 = 0.03 and B1N = 0.03 / 0.6 · 1.2 = 0.06. B1N is
            // negated to -0.06 for a positive Direction. A zero length makes B2N infinite.
            double B2N = 2 * (Math.Abs(cx) + Math.Abs(cy)) * A2N / (A1 * Math.Pow(span.GetLength(), 2));
            double B1N = B2N / A1 * (Math.Abs(cx) + Math.Abs(cy));
            if (Extension.IsGreater(span.Direction, 0))
            {
                B1N *= -1;
            }

            IPoint3D point1 = new Point3D();
            IPoint3D point2 = new Point3D();
            IPoint3D point3 = new Point3D();


            point1.X = span.BeginDx;
            point1.Y = 0;
            point3.X = span.BeginDx + span.GetLength() * (1 - A1) * direction;
            point3.Y = cx;
            point2.X = span.BeginDx + (point3.X - point1.X) / 2;
            // The first middle point lies at half the segment's X range, with Y = 0.75 · cx, which
            // is cx pulled a quarter of its size toward zero.
            point2.Y = cx - Math.Abs(cx) * Math.Pow(0.5, 2) * Math.Sign(cx);
            IArcSegment3D segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            point1 = point3;

            point2 = new Point3D();
            point3 = new Point3D();
            // x sets the middle point's offset from cx. With the values above, x = 0.75 + (0.45 -
            // 0.06) = 1.14, so for a positive Direction the middle Y is 0.75 - 0.285 = 0.465.
            double x = Math.Abs(cx) + (Math.Abs(cy) - Math.Abs(B1N));
            // The second segment ends at (1 - B2N) of the length, which is 19.4 from BeginDx in
            // the example, at Y = cy - B1N = -0.39.
            point3.X = span.BeginDx + span.GetLength() * (1 - B2N) * direction;
            point3.Y = cy - B1N;
            point2.X = span.BeginDx + (1 - A1 + (A1 - B2N) / 2) * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cx + Math.Abs(x) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cx - Math.Abs(x) * Math.Pow(0.5, 2);
            }
            segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);


            point1 = point3;
            point2 = new Point3D();
            point3 = new Point3D();
            // The last segment closes on cy at EndDx. Its middle point sits halfway through the
            // final B2N part of the length and is offset from cy by a quarter of |B1N|.
            point3.X = span.EndDx;
            point3.Y = cy;
            point2.X = span.BeginDx + (1 - B2N / 2) * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cy - Math.Abs(B1N) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cy + Math.Abs(B1N) * Math.Pow(0.5, 2);
            }
            segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            return line;
        }

        /// <summary>
        /// Builds four chained parabolas for a span that is rigid at both ends. They run from cx2
        /// at BeginDx, through cx2 - C3N at B3N of the length and cx1 at mid-span, then through cx3
        /// - C2N at (1 - B2N) of the length, to cx3 at EndDx.
        /// </summary>
        internal static IPolyLine3D CreateSpanGeometryType4(BeamSpan span, double distBegin, double distMiddle, double distEnd)
        {
            PolyLine3D line = new PolyLine3D();

            double direction = 1;
            if (Extension.IsGreater(span.BeginDx, span.EndDx))
            {
                direction = -1;
            }

            const double A2N = 3;
            const double A3N = 3;
            const double A1 = 0.5;

            double cx1 = 0;
            double cx2 = 0;
            double cx3 = 0;
            // cx1 is the mid-span value built from the top values, or the bottom values for a
            // negative Direction, and moved toward zero by distMiddle. cx2 and cx3 are the other
            // face's begin and end values, shifted by distBegin and distEnd.
            if (Extension.IsLesser(span.Direction, 0))
            {
                cx1 = span.BeginBottom + (span.EndBottom - span.BeginBottom) / (1 - A1);
                cx2 = span.BeginTop - distBegin;
                cx3 = span.EndTop - distEnd;
            }
            else
            {
                cx1 = span.BeginTop + (span.EndTop - span.BeginTop) / (1 - A1);
                cx2 = span.BeginBottom + distBegin;
                cx3 = span.EndBottom + distEnd;
            }
            cx1 -= distMiddle * Math.Sign(cx1);

            // B3N and B2N are length fractions for the begin and end parts, and C3N and C2N are
            // the matching Y offsets; both offsets are negated for a positive Direction. With cx1
            // 0.75, cx2 -0.45 and length 20, B3N = 7.2 / (0.5 · 400) = 0.036 and C3N = 0.036 / 0.5
            // · 1.2 = 0.0864.
            double B3N = 2 * (Math.Abs(cx1) + Math.Abs(cx2)) * A3N / ((1 - A1) * Math.Pow(span.GetLength(), 2));
            double B2N = 2 * (Math.Abs(cx1) + Math.Abs(cx3)) * A2N / (A1 * Math.Pow(span.GetLength(), 2));
            double C3N = B3N / (1 - A1) * (Math.Abs(cx1) + Math.Abs(cx2));
            double C2N = B2N / A1 * (Math.Abs(cx1) + Math.Abs(cx3));
            if (Extension.IsGreater(span.Direction, 0))
            {
                C3N *= -1;
                C2N *= -1;
            }

            IPoint3D point1 = new Point3D();
            IPoint3D point2 = new Point3D();
            IPoint3D point3 = new Point3D();

            point1.X = span.BeginDx;
            point1.Y = cx2;
            point3.X = span.BeginDx + span.GetLength() * B3N * direction;
            point3.Y = cx2 - C3N;
            point2.X = span.BeginDx + B3N / 2 * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cx2 - Math.Abs(C3N) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cx2 + Math.Abs(C3N) * Math.Pow(0.5, 2);
            }

            IArcSegment3D segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            point1 = point3;

            point2 = new Point3D();
            point3 = new Point3D();
            // x sets the middle point's offset from cx1 for the segment that ends at mid-span.
            double x = Math.Abs(cx1) + (Math.Abs(cx2) - Math.Abs(C3N));
            point3.X = span.BeginDx + span.GetLength() * (1 - A1) * direction;
            point3.Y = cx1;
            point2.X = span.BeginDx + (B3N + (1 - A1 - B3N) / 2) * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cx1 + Math.Abs(x) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cx1 - Math.Abs(x) * Math.Pow(0.5, 2);
            }
            segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            point1 = point3;
            point2 = new Point3D();
            point3 = new Point3D();

            // y does the same for the segment that leaves mid-span, using cx3 and C2N.
            double y = Math.Abs(cx1) + (Math.Abs(cx3) - Math.Abs(C2N));
            point3.X = span.BeginDx + span.GetLength() * (1 - B2N) * direction;
            point3.Y = cx3 - C2N;
            point2.X = span.BeginDx + (1 - A1 + (A1 - B2N) / 2) * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cx1 + Math.Abs(y) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cx1 - Math.Abs(y) * Math.Pow(0.5, 2);
            }
            segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            point1 = point3;
            point2 = new Point3D();
            point3 = new Point3D();
            point3.X = span.EndDx;
            point3.Y = cx3;
            // The final middle point lies halfway through the last B2N part of the length.
            point2.X = span.BeginDx + (1 - B2N / 2) * span.GetLength() * direction;
            if (Extension.IsLesser(span.Direction, 0))
            {
                point2.Y = cx3 - Math.Abs(C2N) * Math.Pow(0.5, 2);
            }
            else
            {
                point2.Y = cx3 + Math.Abs(C2N) * Math.Pow(0.5, 2);
            }
            segment = new ParabolaSegment3D(point1, point2, point3);
            line.Add(segment);

            return line;
        }
    }
}
