/*
 * Dimension that adds a start-arrow flag, an arrow radius and its own text string.
 */
namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  public interface IStationingDimension : IDimension, IEntity
  {
    bool HasStartArrow { get; set; }
    double ArrowRadius { get; set; }
    string TextString { get; set; }
  }
}
