/*
 * Point data for a fixing device, adding only a radius.
 */
namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
    public interface IFixingDeviceDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
    {
        double Radius { get; }
    }
}
