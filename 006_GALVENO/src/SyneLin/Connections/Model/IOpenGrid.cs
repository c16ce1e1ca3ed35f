using System.Collections.Generic;
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Class representing general connector grid.
    /// </summary>
    public interface IOpenGrid
    {
        /// <summary>
        /// List of connectors.
        /// </summary>
        IList<IConnector> Fasteners { get; set; }

       

        /// <summary>
        /// Parameters for fasteners.
        /// </summary>
        IConnectorProperties FastenerProperties { get; set; }

        /// <summary>
        /// Connected parts ordered by grid position id..
        /// </summary>
        IList<IOpenConnectorGridPart> ConnectedParts { get; set; }

        /// <summary>
        /// Local coordinate system as model plate.
        /// </summary>
        IMatrix44 LCS { get; }

        /// <summary>
        /// If shear plane thread 
        /// </summary>
        bool ShearPlaneThread { get; set; }
    }
}
