namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of connectors (bolts, preloaded bolts, anchors, pins) joining plates.
    /// </summary>
    public interface IOpenConnectorGrid : IOpenGrid
    {
    }
}
