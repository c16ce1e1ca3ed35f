/*
 * Holds a member, element, end flag, positions and connected design member locating one point.
 */
using GALVENO.StructModel.Structure;

namespace SyneLin.BimToConnections.Service;
internal class MemberIdent
{
    public IMember1D Member;
    public IElement1D Element;
    public bool IsEnd;
    public double PositionOnMember;
    public double RelativePositionOnElement;
    public ConnectedDesignMember ConnectedDesignMember;
}
