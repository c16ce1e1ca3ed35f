using System;
using UnitsNet;

namespace Infrastructure.Geometry
{
    public static class GeometryUtils
    {
        /// <summary>Distance in meters under which two points are the same point.</summary>
        public const double DefaultPrecision = 1e-6;

        public static bool IsZero(double value, double precision = DefaultPrecision) => Math.Abs(value) <= precision;
    }

    /// <summary>A point in space; compares equal to a point closer than <see cref="GeometryUtils.DefaultPrecision"/>.</summary>
    public sealed class Point : IEquatable<Point>
    {
        public Point(Length x, Length y, Length z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>A point with coordinates in meters.</summary>
        public Point(double x, double y, double z) : this(Length.FromMeters(x), Length.FromMeters(y), Length.FromMeters(z))
        {
        }

        public Length X { get; }
        public Length Y { get; }
        public Length Z { get; }

        /// <summary>The vector from <paramref name="b"/> to <paramref name="a"/>, in meters.</summary>
        public static Vector operator -(Point a, Point b) =>
            new Vector(a.X.Meters - b.X.Meters, a.Y.Meters - b.Y.Meters, a.Z.Meters - b.Z.Meters);

        public static Point operator +(Point a, Vector v) =>
            new Point(a.X.Meters + v.X, a.Y.Meters + v.Y, a.Z.Meters + v.Z);

        public static bool operator ==(Point a, Point b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(Point a, Point b) => !(a == b);

        public double DistanceTo(Point other) => (this - other).Length;

        public bool Equals(Point other) => !(other is null) && this.DistanceTo(other) <= GeometryUtils.DefaultPrecision;

        public override bool Equals(object obj) => this.Equals(obj as Point);

        public override int GetHashCode() => 0;

        public override string ToString() => $"({this.X.Meters}; {this.Y.Meters}; {this.Z.Meters})";
    }

    /// <summary>A vector in meters. <c>!v</c> is the unit vector, <c>a | b</c> the dot product, <c>a ^ b</c> the cross product.</summary>
    public readonly struct Vector
    {
        public Vector(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double Length => Math.Sqrt(this.X * this.X + this.Y * this.Y + this.Z * this.Z);

        public static Vector operator !(Vector v)
        {
            var length = v.Length;
            if (GeometryUtils.IsZero(length))
            {
                throw new InvalidOperationException("A zero vector has no direction");
            }

            return new Vector(v.X / length, v.Y / length, v.Z / length);
        }

        public static double operator |(Vector a, Vector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

        public static Vector operator ^(Vector a, Vector b) =>
            new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        public static Vector operator *(double factor, Vector v) => new Vector(factor * v.X, factor * v.Y, factor * v.Z);

        public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }
}
