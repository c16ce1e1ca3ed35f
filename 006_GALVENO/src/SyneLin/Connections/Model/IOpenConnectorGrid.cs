using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of connectors (bolts, preloaded bolts, anchors, pins) joining plates.
    /// </summary>
    public interface IOpenConnectorGrid : IOpenGrid
    {
        /// <summary>
        /// Id of the grid.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// How the bolts of the grid take shear (in bearing, preloaded, interaction of preloaded bolts ...).
        /// </summary>
        BoltShearType ApplyInteractionBolt { get; set; }
    }
}
