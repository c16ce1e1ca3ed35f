/*
 * Snaps near-zero vector components to exactly zero, so that direction comparisons made elsewhere
 * are not upset by floating-point noise. Both public overloads, one for the WPF vector and one for
 * the geometry library vector, route through one shared helper and return a new vector.
 */
using System;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Topology
{
    public static class ClassificationExtensions
    {
        /// <summary>
        /// Copies X, Y and Z from the WPF vector and returns a new vector with the snapped
        /// components.
        /// </summary>
        public static Vector3D RoundVector(this Vector3D vector, double tolerance = 1E-12)
        {
            double X = vector.X;
            double Y = vector.Y;
            double Z = vector.Z;

            (X, Y, Z) = RoundComponents((X, Y, Z), tolerance);
            return new Vector3D(X, Y, Z);
        }

        /// <summary>
        /// Reads DirectionX, DirectionY and DirectionZ from the library vector and applies the same
        /// snapping.
        /// </summary>
        public static GALVENO.Geometry3D.Vector3D RoundVector(this GALVENO.Geometry3D.Vector3D vector, double tolerance = 1E-12)
        {
            double X = vector.DirectionX;
            double Y = vector.DirectionY;
            double Z = vector.DirectionZ;

            (X, Y, Z) = RoundComponents((X, Y, Z), tolerance);
            return new GALVENO.Geometry3D.Vector3D(X, Y, Z);
        }

        private static (double X, double Y, double Z) RoundComponents((double X, double Y, double Z) components, double tolerance = 1E-12)
        {
            double X = components.X;
            double Y = components.Y;
            double Z = components.Z;

            // Each component is checked on its own against a fixed 1e-9, and larger values are
            // left unchanged; for example, (1e-10, 0.5, -2e-9) becomes (0, 0.5, -2e-9).
            if (Math.Abs(X) < 1e-9)
            {
                X = 0.0;
            }
            if (Math.Abs(Y) < 1e-9)
            {
                Y = 0.0;
            }
            if (Math.Abs(Z) < 1e-9)
            {
                Z = 0.0;
            }
            return (X, Y, Z);
        }
    }
}
