/*
 * A connected beam that also carries its design member, member-model parts, a separate
 * connected-beam geometry and a connected member type.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IContMemberModel : IConnectedBeam
    {
        IDesignMemberInSubStructure DesignMember { get; set; }

        IList<IMemberModel> Parts { get; set; }

        IConnectedBeam Geometry { get; set; }

        ConnectedMemberType MemberType { get;set; }
    }
}
