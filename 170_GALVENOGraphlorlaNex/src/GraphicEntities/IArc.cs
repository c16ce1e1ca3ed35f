/*
 * Arc entity with read-only start, end, mid and intermediate points, plus a settable line pattern
 * and offset flag.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IArc : IEntity
  {
    LinePattern LineStyle { get; set; }
    IPoint3D StartPoint { get; }
    IPoint3D EndPoint { get; }
    IPoint3D MidPoint { get; }
    IPoint3D IntermediatePoint { get; }
    bool IsOffsetLine { get; set; }
  }
}
