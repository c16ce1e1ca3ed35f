/*
 * Pairs a list of beam positions with the main beam's position and returns both unchanged through
 * ITopologyData's getters.
 */
using SyneLin.Connections.Topology;
using System.Collections.Generic;
namespace SyneLin.BimToConnections
{
    public class TopologyData : ITopologyData
    {
        private readonly IList<IConnectedBeamPosition> _members;
        private readonly IConnectedBeamPosition _mainMember;

        public TopologyData(IList<IConnectedBeamPosition> members, IConnectedBeamPosition mainMember)
        {
            // Stored by reference, so a caller's later changes to the list show through
            // GetPositionsOfBeams; null is not checked.
            _members = members;
            _mainMember = mainMember;
        }

        public IConnectedBeamPosition GetMainBeamPosition()
        {
            return _mainMember;
        }

        public IList<IConnectedBeamPosition> GetPositionsOfBeams()
        {
            return _members;
        }
    }
}
