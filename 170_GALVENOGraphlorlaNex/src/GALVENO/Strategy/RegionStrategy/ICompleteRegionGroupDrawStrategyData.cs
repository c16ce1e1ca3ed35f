/*
 * Declares the data a region-group draw strategy needs by combining several draw-strategy data
 * interfaces and adding a region count and a current-loop notification.
 */
namespace GALVENO.Strategy.RegionStrategy
{
    public interface ICompleteRegionGroupDrawStrategyData : GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ICompleteDrawStrategyData, GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ISolidDrawStrategyData, IRegionDrawStrategyData, GALVENO.GraphlorlaNex.IDrawStrategyData, GALVENO.GraphlorlaNex.Strategy.IInternalNodesDrawStrategyData
    {
        int RegionCount { get; }

        void NotifyCurrentLoopNumber(int currLoop);
    }
}
