/*
 * Point data for a cross marker, adding a size and a float line thickness.
 */
namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface ICrossDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
  {
    double Size { get; }
    float LineThickness { get; }
  }
}
