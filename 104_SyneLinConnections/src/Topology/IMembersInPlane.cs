/*
 * Groups topological members lying in one plane, split into two half-planes, with the plane's
 * angle, LCS and a member count.
 */
using System.Collections.Generic;

using GALVENO.Geometry3D;

namespace SyneLin.Connections.Topology
{
    public interface IMembersInPlane
    {
        // Local coordinate system of the connection
        IMatrix44 LCS { get; }

        Plane3D Plane { get; }

        double Angle { get; }

        int MemberCount { get; }

        IList<ITopologicalMember> MembersInHalfPlane1 { get; }

        IList<ITopologicalMember> MembersInHalfPlane2 { get; }
    }
}
