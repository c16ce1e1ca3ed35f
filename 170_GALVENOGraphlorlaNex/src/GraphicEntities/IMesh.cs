/*
 * Mesh with write-only color and edge style that can be transformed by a point and three axes, and
 * converted to and from a surface mesh.
 */
using GALVENO.Geometry3D;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IMesh : IEntity
  {
    Color Color { set; }
    MeshEdgeType EdgeStyle { set; }

    void TransformBy(IPoint3D point, Vector3D axisX, Vector3D axisY, Vector3D axisZ);
    ISurfaceMesh CreateSurfaceMesh();
    void LoadSurfaceMesh(ISurfaceMesh surfMesh);

  }

}
