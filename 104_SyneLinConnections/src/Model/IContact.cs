/*
 * A connection part that holds the grid parts it connects and its own local coordinate system.
 */
using System.Collections.Generic;

using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
    public interface IContact : IConnectionPart
    {
        IList<IConnectorGridPart> ConnectedParts { get; set; }

        IMatrix44 LCS { get; }
    }
}
