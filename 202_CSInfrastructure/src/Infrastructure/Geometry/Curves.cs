using System;
using System.Collections.Generic;
using System.Linq;

namespace Infrastructure.Geometry.Curves
{
    /// <summary>A curve in space that can tell whether a point lies on it.</summary>
    public interface ICurve
    {
        Point Begin { get; }
        Point End { get; }
        bool IsPointOn(Point point);
    }

    /// <summary>A straight segment.</summary>
    public sealed class Line : ICurve
    {
        public Line(Point begin, Point end)
        {
            this.Begin = begin ?? throw new ArgumentNullException(nameof(begin));
            this.End = end ?? throw new ArgumentNullException(nameof(end));
        }

        public Point Begin { get; }
        public Point End { get; }

        /// <summary>Length in meters.</summary>
        public double Length() => (this.End - this.Begin).Length;

        /// <summary>True for a point between the ends, at most the precision away from the segment.</summary>
        public bool IsPointOn(Point point)
        {
            var direction = this.End - this.Begin;
            var length = direction.Length;
            if (GeometryUtils.IsZero(length))
            {
                return point == this.Begin;
            }

            var toPoint = point - this.Begin;
            var along = (toPoint | direction) / length;
            if (along < -GeometryUtils.DefaultPrecision || along > length + GeometryUtils.DefaultPrecision)
            {
                return false;
            }

            return (toPoint ^ direction).Length / length <= GeometryUtils.DefaultPrecision;
        }
    }

    /// <summary>A circle or circular arc: its centre, radius (meters), plane normal and start point.</summary>
    public abstract class CircularBase : ICurve
    {
        protected CircularBase(Point center, Vector normal, Point begin, Point end)
        {
            this.Center = center;
            this.Normal = !normal;
            this.Begin = begin;
            this.End = end;
            this.Radius = (begin - center).Length;
        }

        public Point Center { get; }
        public Vector Normal { get; }
        public Point Begin { get; }
        public Point End { get; }
        public double Radius { get; }

        /// <summary>True for a point in the circle's plane at the radius from the centre.</summary>
        public bool IsPointOn(Point point)
        {
            var toPoint = point - this.Center;
            return Math.Abs(toPoint | this.Normal) <= GeometryUtils.DefaultPrecision
                && Math.Abs(toPoint.Length - this.Radius) <= GeometryUtils.DefaultPrecision;
        }

        protected static Point[] Take(IEnumerable<Point> points, int count, string shape)
        {
            var array = (points ?? throw new ArgumentNullException(nameof(points))).ToArray();
            if (array.Length < count)
            {
                throw new ArgumentException($"A {shape} needs {count} points", nameof(points));
            }

            return array;
        }
    }

    /// <summary>A circular arc through its start, a middle point and its end.</summary>
    public sealed class Circle3Points : CircularBase
    {
        public Circle3Points(IEnumerable<Point> points) : this(Take(points, 3, "circle through three points"))
        {
        }

        private Circle3Points(Point[] p) : base(CenterOf(p[0], p[1], p[2]), (p[1] - p[0]) ^ (p[2] - p[0]), p[0], p[p.Length - 1])
        {
        }

        private static Point CenterOf(Point a, Point b, Point c)
        {
            var ab = b - a;
            var ac = c - a;
            var normal = ab ^ ac;
            var denominator = 2 * (normal | normal);
            if (GeometryUtils.IsZero(denominator))
            {
                throw new ArgumentException("The three points of a circle lie on one line");
            }

            var offset = (1.0 / denominator) * (((ab | ab) * (ac ^ normal)) + ((ac | ac) * (normal ^ ab)));
            return a + offset;
        }
    }

    /// <summary>A circular arc given by its centre (the first point), its start and its end.</summary>
    public sealed class CircleCenterPoint : CircularBase
    {
        public CircleCenterPoint(IEnumerable<Point> points) : this(Take(points, 3, "circle by its centre"))
        {
        }

        private CircleCenterPoint(Point[] p) : base(p[0], (p[1] - p[0]) ^ (p[2] - p[0]), p[1], p[2])
        {
        }
    }
}
