using System;
using System.Collections.Generic;

namespace Nepr
{
    /// <summary>
    /// Stand-in of the native intersection routines (Nepr) that free loads use: how much of a
    /// load figure (line, circle, polygon) lies on one finite element, in the element's plane.
    /// The element (ordx/ordy, n corners) is taken as a convex polygon. Results: kde = 0 no
    /// overlap, 1 the load figure lies wholly on the element, 2 the element lies wholly in the
    /// load figure, 3 they overlap in part; plo = the common length (line) or area; tez1/tez2 =
    /// the centroid of the common part. Circles are taken as 256-gons.
    /// </summary>
    public static unsafe class NeprIntersections
    {
        const int CircleSides = 256;
        const double Eps = 1e-12;

        static List<(double x, double y)> Element(int n, double* ordx, double* ordy)
        {
            var p = new List<(double, double)>(n);
            for (int i = 0; i < n; i++) p.Add((ordx[i], ordy[i]));
            // counter-clockwise
            if (SignedArea(p) < 0) p.Reverse();
            return p;
        }

        static double SignedArea(List<(double x, double y)> p)
        {
            double a = 0;
            for (int i = 0; i < p.Count; i++)
            {
                var q = p[i]; var r = p[(i + 1) % p.Count];
                a += q.x * r.y - r.x * q.y;
            }
            return a / 2;
        }

        static (double a, double cx, double cy) AreaCentroid(List<(double x, double y)> p)
        {
            double a = 0, cx = 0, cy = 0;
            for (int i = 0; i < p.Count; i++)
            {
                var q = p[i]; var r = p[(i + 1) % p.Count];
                double c = q.x * r.y - r.x * q.y;
                a += c; cx += (q.x + r.x) * c; cy += (q.y + r.y) * c;
            }
            a /= 2;
            if (Math.Abs(a) < Eps) return (0, 0, 0);
            return (Math.Abs(a), cx / (6 * a), cy / (6 * a));
        }

        static double Side((double x, double y) a, (double x, double y) b, (double x, double y) p) =>
            (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);

        /// <summary>The part of the polygon inside the convex, counter-clockwise clip polygon.</summary>
        static List<(double x, double y)> Clip(List<(double x, double y)> subject, List<(double x, double y)> convex)
        {
            var output = subject;
            for (int i = 0; i < convex.Count && output.Count > 0; i++)
            {
                var a = convex[i]; var b = convex[(i + 1) % convex.Count];
                var input = output;
                output = new List<(double, double)>();
                for (int j = 0; j < input.Count; j++)
                {
                    var p = input[j]; var q = input[(j + 1) % input.Count];
                    double sp = Side(a, b, p), sq = Side(a, b, q);
                    if (sp >= 0) output.Add(p);
                    if (sp >= 0 != sq >= 0)
                    {
                        double t = sp / (sp - sq);
                        output.Add((p.x + t * (q.x - p.x), p.y + t * (q.y - p.y)));
                    }
                }
            }
            return output;
        }

        static void Area(List<(double x, double y)> load, List<(double x, double y)> element, int* kde, double* plo, double* tez1, double* tez2)
        {
            if (SignedArea(load) < 0) load.Reverse();
            var common = Clip(load, element);
            var (a, cx, cy) = common.Count >= 3 ? AreaCentroid(common) : (0, 0, 0);
            double aLoad = AreaCentroid(load).a, aElem = AreaCentroid(element).a;
            *plo = a; *tez1 = cx; *tez2 = cy;
            if (a <= Eps * Math.Max(1, aElem)) *kde = 0;
            else if (Math.Abs(a - aLoad) <= 1e-9 * Math.Max(1, aLoad)) *kde = 1;
            else if (Math.Abs(a - aElem) <= 1e-9 * Math.Max(1, aElem)) *kde = 2;
            else *kde = 3;
        }

        static List<(double x, double y)> Circle(double cx, double cy, double r)
        {
            var p = new List<(double, double)>(CircleSides);
            for (int i = 0; i < CircleSides; i++)
            {
                double f = 2 * Math.PI * i / CircleSides;
                p.Add((cx + r * Math.Cos(f), cy + r * Math.Sin(f)));
            }
            return p;
        }

        /// <summary>The common part of a segment and a circle (the element is the circle here).</summary>
        public static void line_circ(double x1, double y1, double x2, double y2, double cx, double cy, double r, int* kde, double* plo, double* tez1, double* tez2)
        {
            Segment(x1, y1, x2, y2, Circle(cx, cy, r), kde, plo, tez1, tez2);
        }

        /// <summary>The common area of the element and a circle load.</summary>
        public static void poly_circ(int n, double* ordx, double* ordy, double cx, double cy, double r, int* kde, double* plo, double* tez1, double* tez2)
        {
            Area(Circle(cx, cy, r), Element(n, ordx, ordy), kde, plo, tez1, tez2);
        }

        /// <summary>The common area of the element (ordx/ordy) and a polygon load (pgordx/pgordy).</summary>
        public static void pruplc(int npg, int n, double* pgordx, double* ordx, double* pgordy, double* ordy, int* kde, double* plo, double* tez1, double* tez2)
        {
            var load = new List<(double, double)>(npg);
            for (int i = 0; i < npg; i++) load.Add((pgordx[i], pgordy[i]));
            if (load.Count > 1 && load[0] == load[load.Count - 1]) load.RemoveAt(load.Count - 1);
            Area(load, Element(n, ordx, ordy), kde, plo, tez1, tez2);
        }

        /// <summary>The part of the segment (x1,y1)-(x2,y2) on the element.</summary>
        public static void pruliniec(int n, double* ordx, double* ordy, double x1, double y1, double x2, double y2, int* kde, double* plo, double* tez1, double* tez2)
        {
            Segment(x1, y1, x2, y2, Element(n, ordx, ordy), kde, plo, tez1, tez2);
        }

        static void Segment(double x1, double y1, double x2, double y2, List<(double x, double y)> convex, int* kde, double* plo, double* tez1, double* tez2)
        {
            if (SignedArea(convex) < 0) convex.Reverse();
            double t0 = 0, t1 = 1, dx = x2 - x1, dy = y2 - y1;
            for (int i = 0; i < convex.Count; i++)
            {
                var a = convex[i]; var b = convex[(i + 1) % convex.Count];
                double s0 = Side(a, b, (x1, y1)), ds = Side(a, b, (x2, y2)) - s0;
                if (Math.Abs(ds) < Eps)
                {
                    if (s0 < -Eps) { t0 = 1; t1 = 0; break; }
                    continue;
                }
                double t = -s0 / ds;
                if (ds > 0) t0 = Math.Max(t0, t); else t1 = Math.Min(t1, t);
            }
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (t1 - t0 <= Eps || len == 0) { *kde = 0; *plo = 0; *tez1 = 0; *tez2 = 0; return; }
            *plo = (t1 - t0) * len;
            double tm = (t0 + t1) / 2;
            *tez1 = x1 + tm * dx; *tez2 = y1 + tm * dy;
            *kde = t0 <= Eps && t1 >= 1 - Eps ? 1 : 3;
        }
    }
}
