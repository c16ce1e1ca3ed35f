/*
 * Represents the connection at one node: its point, its names, its support flag and the
 * ConnectedDesignMember list that Add builds from the node's element entries. GetTopology turns
 * that list into an IConnectionTopology, using the main member chosen by
 * ConnectionModelTools.FindMainMember and ConnectionTopologyFactory. The topology is cached on the
 * first call.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;
using SyneLin.Connections.Topology;
using SyneLin.Connections.Model;
using System.Linq;
using PrideZa.Diagnostics;

namespace SyneLin.BimToConnections.Service
{
    public class ConnectionDescriptor
    {
        private List<ConnectedDesignMember> designMembers;
        private IConnectionTopology myTopology;
        /// <summary>
        /// One logger with a fixed name is shared by all instances.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("bimtoconnections.connectiondescriptor", LoggerCreationOptions.RegistreListener);
        public ConnectionDescriptor()
        {
            designMembers = new List<ConnectedDesignMember>();
        }

        internal IPoint3D Node { get; set; }
        internal string ConnectionName { get; set; }

        internal string NodeName { get; set; }

        internal int ConnectionPointId { get; set; }

        internal bool IsSupport { get; set; }

        internal List<ConnectedDesignMember> DesignMembers =>  designMembers;

        /// <summary>
        /// Replaces the member list by grouping consecutive entries with the same design member id;
        /// entries of one member that are not adjacent become separate objects. For ids 5, 5, 7 the
        /// result is member 5 with two entries and member 7 with one. An empty input keeps the
        /// previous list.
        /// </summary>
        internal void Add(List<ConnectedElementDescriptor> inNodeElements, Dictionary<int, ConnectedDesignMember> continuosDM = null)
        {
            ideaLogger.LogDebug($"Add, started - num of elem {inNodeElements?.Count}, num of DM {continuosDM?.Count}");
            if (!inNodeElements.Any())
                return;
            designMembers = new List<ConnectedDesignMember>(inNodeElements.Count);
            int segmentCount = inNodeElements.Count;
            int k = 0;
            while (k < segmentCount)
            {
                var con = inNodeElements[k];
                var conMember = new ConnectedDesignMember(con.DesignMember)
                {
                    MemberType = con.MemberType,
                    IsContinuos = con.NodeId == -1,
                    IsBearingMember = con.IsBearingMember
                };
                conMember.Members.Add(con);
                k++;
                for (; k < segmentCount && inNodeElements[k].DesignMemberId == conMember.DesignMemberId; k++)
                {
                    conMember.Members.Add(inNodeElements[k]);
                }
                // A design member listed in continuosDM is continuous even when its first entry's
                // NodeId is not -1.
                if (continuosDM != null && continuosDM.Any() && continuosDM.ContainsKey(conMember.DesignMemberId))
                {
                    conMember.IsContinuos = true;
                }
                // A single entry that has an element before the node means the member ends at this
                // node.
                if (conMember.Members.Count == 1 && conMember.Members[0].ElementBeforeNode != null)
                    conMember.IsReverseOrientation = true;
                ideaLogger.LogDebug($"Add new ConnectedDesignMember {conMember.DesignMemberId}");
                designMembers.Add(conMember);
            }
        }

        public IConnectionTopology GetTopology()
        {
            // The topology is built once, and a later Add does not rebuild it.
            if (myTopology == null)
            {
                var topoData = new TopologyData(DesignMembers.OfType<IConnectedBeamPosition>().ToList(), ConnectionModelTools.FindMainMember(DesignMembers));
                ConnectionTopologyFactory factory = new ConnectionTopologyFactory();
                myTopology = factory.GetTopology(topoData);
            }
            return myTopology;
        }

    }
}
