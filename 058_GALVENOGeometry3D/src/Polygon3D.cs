/*
 * Holds an ordered list of WPF 3D points treated as a polyline, which counts as closed when its
 * last point equals its first. It derives a plane from the first three points and computes the
 * total length. It can locate a point at a fraction of that length and clean up repeated or
 * collinear vertices. Edits happen in place on the list itself.
 */
namespace GALVENO.Geometry3D
{
    using System.Collections.Generic;
    using WM = System.Windows.Media.Media3D;

    public class Polygon3D : List<WM.Point3D>, IPolygon3D
    {
        public Polygon3D() : base()
        {
        }

        public Polygon3D(int capacity) : base(capacity)
        {
        }

        public Polygon3D(IEnumerable<WM.Point3D> pts) : base(pts)
        {
        }

        /// <summary>
        /// The normal is (p0 − p1) × (p2 − p1), so only the first three points are used. If they
        /// are collinear, the normal has no direction.
        /// </summary>
        public Plane3D GetPlane()
        {
            if (this.Count < 3)
            {
                return null;
            }

            WM.Vector3D V1 = this[0] - this[1];
            WM.Vector3D V2 = this[2] - this[1];
            WM.Vector3D cross = WM.Vector3D.CrossProduct(V1, V2);
            cross.Normalize();
            return new Plane3D(this[0], cross);
        }

        public bool IsClosed
        {
            get
            {
                // Uses exact Equals, not a tolerance. A point differing by rounding leaves the
                // polygon open.
                if (this.Count > 2)
                {
                    if (this[0].Equals(this[this.Count - 1]))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public double Length
        {
            get
            {
                if (this.Count < 2)
                {
                    return 0;
                }

                double length = 0;
                double dx;
                double dy;
                double dz;
                // Adds segment lengths from the last segment back to the first; the order does not
                // change the sum.
                for (int i = this.Count - 2; i >= 0; i--)
                {
                    dx = this[i + 1].X - this[i].X;
                    dy = this[i + 1].Y - this[i].Y;
                    dz = this[i + 1].Z - this[i].Z;
                    length = length + (System.Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz)));
                }

                return length;
            }
        }

        public void Close()
        {
            // A two-point line is not counted as closed, so it gets the first point appended,
            // giving three points.
            if (this.Count > 1 && !this.IsClosed)
            {
                this.Add(this[0]);
            }
        }

        public void Reverse()
        {
            base.Reverse();
        }

        public void RemoveDuplicateConsecutivePoints()
        {
            // Walking from the end means RemoveAt never shifts an index still to be visited.
            int i = Count - 1;
            while (i > 0)
            {
                if (this[i].IsEqualWithToleranceWM(this[i - 1], 1e-12))
                {
                    this.RemoveAt(i);
                }

                i--;
            }
        }

        public void Simplify(double tolerance = 1e-12)
        {
            // The collinearity test compares a squared cross-product length, so its tolerance is
            // scaled up: 1e-12 becomes 1e-8.
            double toleranceS = tolerance * 10000;
            // The first point is never removed. The last point can only be removed as a duplicate
            // of its neighbour.
            for (int i = Count - 2; i > 0; i--)
            {
                if (this[i + 1].IsEqualWithToleranceWM(this[i], tolerance))//remove dupicates
                {
                    this.RemoveAt(i + 1);
                    continue;
                }

                var u = WM.Point3D.Subtract(this[i], this[i - 1]);
                var v = WM.Point3D.Subtract(this[i + 1], this[i]);
                var crossProductLengthSquared = WM.Vector3D.CrossProduct(u, v).LengthSquared;
                // A zero cross product also holds when the path doubles back on itself, so that
                // turning point is removed too.
                if (crossProductLengthSquared.IsZero(toleranceS))//remove collinear points; asin(0)=0;
                {
                    this.RemoveAt(i);
                    continue;
                }
            }
        }

        public WM.Point3D GetPoint(double relative)
        {
            double length = Length;
            // Example: for (0,0,0), (2,0,0), (2,2,0), the length is 4 and relative 0.75 gives a
            // reach of 3. The first segment ends at 2, and the second ends at 4. That gives rel =
            // (3−2)/2 = 0.5, so the result is (2,1,0).
            double reach = relative * length;
            int cnt = Count;
            if (cnt < 1)
            {
                return new WM.Point3D();
            }

            if ((cnt < 2) || relative.IsZero(1e-09))
            {
                return this[0];
            }

            if (relative.IsGreaterOrEqual(1, 1e-10))
            {
                return this[cnt - 1];
            }

            double dx;
            double dy;
            double dz;
            double dist = 0;
            for (int i = 1; i < cnt; i++)
            {
                dx = this[i].X - this[i - 1].X;
                dy = this[i].Y - this[i - 1].Y;
                dz = this[i].Z - this[i - 1].Z;

                double len = System.Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
                // An exact hit on a segment end returns that vertex itself, without interpolating.
                if ((dist + len).IsEqual(reach, 1e-10))
                {
                    return this[i];
                }
                else if ((dist + len).IsGreater(reach, 1e-10))
                {
                    double rel = (reach - dist) / len;
                    double x = this[i - 1].X + (rel * dx);
                    double y = this[i - 1].Y + (rel * dy);
                    return new WM.Point3D(x, y, this[i - 1].Z + (rel * dz));
                }

                dist += len;
            }

            return new WM.Point3D();
        }

        public bool EqualPoints(IPolygon3D pattern, double tolerance)
        {
            // Only this polygon's count is walked, so extra points in the pattern are ignored.
            for (int i = 0, count = this.Count; i < count; i++)
            {
                var pnt = this[i];
                var w = pattern[i];
                if (!pnt.X.IsEqual(w.X, tolerance) || !pnt.Y.IsEqual(w.Y, tolerance) || !pnt.Z.IsEqual(w.Z, tolerance))
                {
                    return false;
                }
            }

            return true;
        }

        public object Clone()
        {
            // Point3D is a struct, so the copy shares no points with this polygon.
            return new Polygon3D(this);
        }
    }
}
