/*
 * Links a named member to its theoretical and MemberEB 1D members, its connected beam, the
 * Euler-Bernoulli nodes at both ends and the connection nodes at begin and end.
 */
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IMemberModel
    {
        string Name { get; set; }

        IMember1D TheoreticalMember { get; set; }

        IMember1D MemberEB { get; set; }

        IConnectedBeam Member { get; set; }

        IEulerBernoulliNode TheoreticalBegin { get; set; }

        IEulerBernoulliNode TheoreticalEnd { get; set; }

        IConnectionNode BeginConnection { get; set; }

        IConnectionNode EndConnection { get; set; }

    }
}
