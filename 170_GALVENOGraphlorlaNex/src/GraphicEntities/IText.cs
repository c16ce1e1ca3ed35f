/*
 * Text entity placed at an insertion point on a text plane, with settable alignment, height, width
 * factor and content.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IText : IEntity
  {
    TextAlignment Alignment { get; set; }
    double Height { get; set; }
    IPoint3D InsertionPoint { get; set; }
    string TextString { get; set; }
    double WidthFactor { get; set; }
    IPlane TextPlane { get; set; }
  }


}
