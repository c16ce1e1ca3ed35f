/*
 * Line entity with settable end points, line pattern and offset flag; Length is exposed as a
 * method rather than a property.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface ILine : IEntity
  {
    LinePattern LineStyle { get; set; }
    IPoint3D StartPoint { get; set; }
    IPoint3D EndPoint { get; set; }
    bool IsOffsetLine { get; set; }

    double Length();
  }
}
