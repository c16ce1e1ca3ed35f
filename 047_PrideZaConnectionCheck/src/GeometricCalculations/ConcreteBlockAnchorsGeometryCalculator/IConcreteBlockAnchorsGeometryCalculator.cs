using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator
{
    /// <summary>
    /// Distances of an anchor to the other anchors of its concrete block and to the block's edges.
    /// </summary>
    public interface IConcreteBlockAnchorsGeometryCalculator
    {
        double GetDistanceToNearestAnchor(IConnector anchor);
        double GetClearDistanceToNearestAnchor(IConnector anchor);
        double GetDistanceToNearestConcreteBlockEdge(IConnector anchor);
        double GetClearDistanceToNearestConcreteBlockEdge(IConnector anchor);
    }
}
