/*
 * Block reference: a named block placed at a settable insertion point, with its X, Y and Z scale
 * factors exposed read-only.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IBlockReference : IEntity
  {
    string BlockName { get; set; }
    IPoint3D InsertionPoint { get; set; }

    double ScaleFactorX { get; }
    double ScaleFactorY { get; }
    double ScaleFactorZ { get; }

    void TransformEntity(IEntity block);
  }
}
