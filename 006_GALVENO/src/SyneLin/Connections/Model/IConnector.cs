using System.Windows;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Single fastener of a grid. Its position is kept in grid coordinates so that it follows a
    /// rotated bolt group.
    /// </summary>
    public interface IConnector : IConnectionPart
    {
        /// <summary>
        /// Grid position. Grid position why it is requred to have grid position at bolt, because of possible
        /// rotation of bolt group.
        /// 
        /// </summary>
        Point PositionInGrid { get; }

        /// <summary>
        /// Length of a fastener, used for cutout.
        /// In bolt case it is a diameter and for irregular grid there is not way 
        /// how to get distance to a local co-ordinate system.
        /// </summary>
        double Length { get; set; }

        /// <summary>
        /// Parameters of fastener.
        /// </summary>
        IConnectorProperties Properties { get; set; }

        /// <summary>
        /// A copy of the connector (for a grid of its own).
        /// </summary>
        IConnector Clone();
    }
}
