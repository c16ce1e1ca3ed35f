namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of anchors (a base plate to a concrete block).
    /// </summary>
    public interface IOpenAnchorGrid : IOpenConnectorGrid
    {
    }
}
