/*
 * Converts vectors between MathNet.Spatial's UnitVector3D and the OpenModel Vector3D by copying
 * the X, Y and Z components; FromIOM builds its result through UnitVector3D.Create.
 */
using SyneLin.OpenModel.Geometry3D;
using MathNet.Spatial.Euclidean;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Utils
{
    internal static class VectorExtension
    {
        public static SyneLin.OpenModel.Geometry3D.Vector3D ToIOM(this UnitVector3D vector)
        {
            return new SyneLin.OpenModel.Geometry3D.Vector3D() { X = vector.X, Y = vector.Y, Z = vector.Z };
        }

        public static UnitVector3D FromIOM(this SyneLin.OpenModel.Geometry3D.Vector3D vector)
        {
            return UnitVector3D.Create(vector.X,vector.Y,vector.Z);
        }
    }
}
