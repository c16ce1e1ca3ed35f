/*
 * Describes where a connected beam meets the connection: its ids, connection point, position on
 * the reference line, orientation flag, LCS, the ray toward the connection, the beam name and the
 * wrapped beam itself.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Topology
{
    public interface IConnectedBeamPosition
    {
        int Id { get; }

        int OperationId { get; }

        IPoint3D ConnectionPoint { get; }

        double PositionOnRefLine { get; }

        StraightLine GetToConnectionDir();

        /// <summary>
        /// Only IsReverseOrientation and IdBeam are settable; every other member is read-only.
        /// </summary>
        bool IsReverseOrientation { get; set; }

        IMatrix44 LCS { get; }

        /// <summary>
        /// (DesignMember.Id in the service) or (BeamSegment.Id in the 3D application)
        /// </summary>
        int IdBeam { get; set; }

        string ConnectedBeamName { get; }

        IConnectedBeam Beam { get; }
    }
}
