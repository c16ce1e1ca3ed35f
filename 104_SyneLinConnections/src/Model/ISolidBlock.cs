/*
 * A connection part of an assembly that keeps both an original and a current surface mesh and can
 * reset or replace the current one.
 */
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
    public interface ISolidBlock : IConnectionPart
    {
        ICompoundConnectionPart Assembly { get; }

        ISurfaceMesh OriginalGeometry { get; }
        ISurfaceMesh Geometry { get; }

        void ResetGeometry(ISurfaceMesh geometry);
        void SetModifiedGeometry(ISurfaceMesh modifiedGeometry);
    }
}
