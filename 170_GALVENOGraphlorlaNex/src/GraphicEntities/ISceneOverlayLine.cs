/*
 * Line entity that also exposes, read-only, the ILine it is tied to through OwnerLine.
 */
namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface ISceneOverlayLine : ILine, IEntity
  {
    ILine OwnerLine { get; }
  }
}
