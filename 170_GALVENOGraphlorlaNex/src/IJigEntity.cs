/*
 * Entity whose end point can be moved to a given 3D point.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex
{
  public interface IJigEntity
  {
    void MoveEndPointTo( IPoint3D point );
  }
}
