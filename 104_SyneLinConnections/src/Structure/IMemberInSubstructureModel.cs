/*
 * A connection model tied to one design member of a substructure.
 */
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IMemberInSubstructureModel : IConnectionModel
    {
       IDesignMemberInSubStructure DesignMember { get; }
    }
}
