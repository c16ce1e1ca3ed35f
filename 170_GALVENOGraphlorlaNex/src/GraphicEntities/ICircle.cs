/*
 * Circle entity with a read-only center and radius, plus a settable line pattern and offset flag.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface ICircle : IEntity
  {
    LinePattern LineStyle { get; set; }
    IPoint3D Center { get; }
    double Radius { get; }
    bool IsOffsetLine { get; set; }
  }
}
