using GALVENO.Geometry2D;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Line of a connector grid.
    /// </summary>
    public interface IConnectorGridLine
    {
        /// <summary>
        /// Geometry of the grid line.
        /// </summary>
        IPolyLine2D Geometry { get; set; }
    }
}
