/*
 * Path entity that can be cloned, measured and reversed; IsClosed has only a getter.
 */
namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface ILinearPath : IEntity
  {
    LinePattern LineStyle { get; set; }
    bool IsClosed { get; }

    object Clone();
    double Length();

    void Reverse();
  }
}
