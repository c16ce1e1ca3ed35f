using GALVENO.Analysis;
using System.Diagnostics;

namespace GALVENO.Common
{
    /// <summary>
    /// Defines internal stress in a 3D body.
    /// </summary>
    [DebuggerDisplay("X={X} Y={Y} Z={Z} XY={XY} YZ={YZ} ZX={ZX}")]
    public class InternalStress : IInternalStress
    {
        /// <summary>
        /// Initializes new instance of the class.
        /// </summary>
        public InternalStress()
        {

        }

        /// <summary>
        /// Initializes new instance of the class.
        /// </summary>
        /// <param name="x">The X value.</param>
        /// <param name="y">The Y value.</param>
        /// <param name="z">The Z value.</param>
        /// <param name="xy">The XY value.</param>
        /// <param name="yz">The YZ value.</param>
        /// <param name="zx">The ZX value.</param>
        public InternalStress(double x, double y, double z, double xy, double yz, double zx)
        {
            X = x;
            Y = y;
            Z = z;
            XY = xy;
            YZ = yz;
            ZX = zx;
        }

        /// <summary>
        /// Initializes new instance of the class based on another.
        /// </summary>
        /// <param name="source">Instance for copying properties.</param>
        public InternalStress(InternalStress source)
        {
            // source must not be null, or a NullReferenceException is thrown.
            X = source.X;
            Y = source.Y;
            Z = source.Z;
            XY = source.XY;
            YZ = source.YZ;
            ZX = source.ZX;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double XY { get; set; }

        public double YZ { get; set; }

        public double ZX { get; set; }

        public bool Compare(InternalStress with, double tolerance)
        {
            // Returns false as soon as any of the six components differs by more than the absolute
            // tolerance. A null argument throws.
            if (!this.X.IsEqual(with.X, tolerance) || !this.Y.IsEqual(with.Y, tolerance) || !this.Z.IsEqual(with.Z, tolerance) || !this.XY.IsEqual(with.XY, tolerance) || !this.YZ.IsEqual(with.YZ, tolerance) || !this.ZX.IsEqual(with.ZX, tolerance))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public object Clone()
        {
            // Only double properties exist here, so the shallow copy is independent of the
            // original.
            return this.MemberwiseClone();
        }
    }
}
