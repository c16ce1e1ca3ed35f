/*
 * Leader line data for welds, adding an integer weld type.
 */
namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface ILaderLineForWeldStrategyData : ILeaderLineDrawStrategyData, IDrawStrategyData
  {
    int Weldtype { get; }
  }
}
