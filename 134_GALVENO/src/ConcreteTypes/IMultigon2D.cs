/*
 * Describes a 2D region as one outline polygon plus opening polygons.
 */
using System.Collections.Generic;
using GALVENO.Geometry2D;

namespace GALVENO.ConcreteTypes
{
  public interface IMultigon2D
  {
    IPolygon2D Outline { get; }
    List<IPolygon2D> Openings { get; }
  }
}
