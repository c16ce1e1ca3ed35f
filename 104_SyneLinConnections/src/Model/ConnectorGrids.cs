using System.Collections.Generic;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of bolts or anchors of the connection model.
    /// </summary>
    public partial interface IFastenerGrid
    {
        /// <summary>
        /// The grid as the code checks read it (its open form).
        /// </summary>
        IOpenConnectorGrid ToSimpleConnectorGrid();
    }

    /// <summary>
    /// A grid of anchors into a concrete block.
    /// </summary>
    public interface IAnchorGrid : IFastenerGrid
    {
        new IOpenAnchorGrid ToSimpleConnectorGrid();
    }

    /// <summary>
    /// A grid of bolts (preloaded or not).
    /// </summary>
    public interface IBoltGrid : IFastenerGrid
    {
    }
}
