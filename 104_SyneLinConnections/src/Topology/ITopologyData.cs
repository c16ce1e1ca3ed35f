using System.Collections.Generic;

namespace SyneLin.Connections.Topology
{
    /// <summary>
    /// Supplies beam positions for classifying the topology.
    /// </summary>
    public interface ITopologyData
    {
        // One of the members could exist without connections so the list has to contain this information!
        IConnectedBeamPosition GetMainBeamPosition();

        /// <summary>
        /// Positions of all beams in the joint.
        /// </summary>
        IList<IConnectedBeamPosition> GetPositionsOfBeams();
    }
}
