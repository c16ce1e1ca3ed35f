// Stand-in for the geometry types of the Eyeshot 3D engine (devDept.Geometry): points and vectors
// in space. No registry serves the engine.
using System;

namespace devDept.Geometry
{
    public class Point3D
    {
        public Point3D() { }

        public Point3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double DistanceTo(Point3D other)
        {
            double dx = other.X - X, dy = other.Y - Y, dz = other.Z - Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString() => $"{X}, {Y}, {Z}";
    }

    public class Vector3D
    {
        public Vector3D() { }

        public Vector3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
