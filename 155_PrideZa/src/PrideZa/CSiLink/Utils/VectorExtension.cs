/*
 * Copies the X, Y and Z components of a MathNet unit vector into a new open model Vector3D.
 */
using MathNet.Spatial.Euclidean;

namespace PrideZa.CSiLink.Utils
{
    using IOM = SyneLin.OpenModel.Geometry3D;

    static class VectorExtension
    {
        public static IOM.Vector3D ToIOM(this UnitVector3D vector)
        {
            return new IOM.Vector3D
            {
                X = vector.X,
                Y = vector.Y,
                Z = vector.Z,
            };
        }
    }
}
