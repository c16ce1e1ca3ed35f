using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A grid of bolts or anchors; it extends IContact, so it also keeps the connected plates and
    /// an LCS.
    /// </summary>
    public partial interface IFastenerGrid : IContact
    {
        /// <summary>
        /// Direction of all screws in the grid in LCS of the grid!
        /// </summary>
        Vector3D ConnectorDirection { get; }

        /// <summary>
        /// Properties of the type of screw
        /// </summary>
        IConnectorProperties FastenerProperties { get; }
        /// <summary>
        /// Current fasteners of the grid, as opposed to OriginalFasteners.
        /// </summary>
        IList<IConnector> Fasteners { get; }

        /// <summary>
        /// The inner length of the shank on the plate
        /// </summary>
        double InnerLengthOfShank { get; }

        /// <summary>
        /// Real fastener original id's (and rectangle distributions)
        /// </summary>
        IList<IConnector> OriginalFasteners { get; }

        /// <summary>
        /// Shear plane through the thread does have an influence on the connectors capacity
        /// </summary>
        bool ShearPlaneThread { get; set; }
    }
}
