/*
 * Dimension entity spanning settable start and end points on a plane, with text prefix and suffix,
 * height, dimension and extension-line offsets and a float arrow size; Distance has only a getter.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IDimension : IEntity
  {
    double Distance { get; }
    IPoint3D StartPoint { get; set; }
    IPoint3D EndPoint { get; set; }
    string TextPrefix { get; set; }
    string TextSuffix { get; set; }
    IPlane Plane { get; set; }
    double Height { get; set; }
    double DimensionOffset { get; set; }
    double ExtensionLineOffset { get; set; }
    float ArrowSize { get; set; }
  }
}
