/*
 * Builds, once and on first request, a map from node id to ConnectionDescriptor for the frame
 * model held by the service input. Every segment of every member inside the compound check members
 * becomes ConnectedElementDescriptor entries at its nodes. The entries are sorted by node id, and
 * each run sharing a node becomes one connection; a node is dropped when any of its entries is not
 * steel. Nodes that carry a point support are flagged afterwards. GetConnectionDescriptor reads
 * from that cached map, so the model must be complete before the first lookup.
 */
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using static SyneLin.Connections.Commands.ConnectedBeamTools;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.BimToConnections.Service
{
    internal class ConDescriptorProviderWsFrame : IConDescriptorProvider
    {
        private IServiceInputParam serviceInputParam;
        private Lazy<Dictionary<int, ConnectionDescriptor>> lazyConnectionDescriptorsFrame;

        internal ConDescriptorProviderWsFrame(IServiceInputParam serviceInputParam)
        {
            this.serviceInputParam = serviceInputParam;
            // Lazy runs CreateConnectionsDataForFrame on the first access to Value and keeps the
            // result for the lifetime of this provider, including an empty map.
            lazyConnectionDescriptorsFrame = new Lazy<Dictionary<int, ConnectionDescriptor>>(CreateConnectionsDataForFrame);
        }

        public bool GetConnectionDescriptor(int connectionId, out ConnectionDescriptor conDescriptor, out string connectionName)
        {
            // The Dictionary indexer throws KeyNotFoundException for an id that was not exported,
            // for example a node with a non-steel member; the method itself never returns false.
            conDescriptor = lazyConnectionDescriptorsFrame.Value[connectionId];
            connectionName = Properties.Resources.Joint + connectionId;
            return true;
        }
        private Dictionary<int, ConnectionDescriptor> CreateConnectionsDataForFrame()
        {
            Dictionary<int, ConnectionDescriptor> result = new Dictionary<int, ConnectionDescriptor>();
            List<ConnectedElementDescriptor> nodesWithMember = null;

            // Missing 1D element or check member containers end the build early with an empty map,
            // and that empty map is what the Lazy keeps.
            if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IElement1D>(out var element1DContainer))
            {
                return result;
            }

            if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<ICheckMember>(out var checkMemberContainer))
            {
                return result;
            }

            var pointContainer = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IPoint3D>();

            // The capacity is only an estimate; each member adds one entry more than its segment
            // count.
            nodesWithMember = new List<ConnectedElementDescriptor>(element1DContainer.GetElements().Count);
            // These out targets are shared across iterations; each GetAngles call overwrites them
            // before the descriptor that uses them is created.
            Vector3D dirVect = default;
            double alpha = 0.0;
            double beta = 0.0;
            foreach (ICompoundCheckMember1D designBar in checkMemberContainer.GetElements().Values.OfType<ICompoundCheckMember1D>().ToList())
            {
                foreach (var innerMember in designBar.GroupMembers)
                {
                    var designMember = innerMember as IDesignMember;
                    foreach (var member in designMember.Members)
                    {
                        var member1d = member as IMember1D;
                        int segmentCount = member1d.Elements1D.Count;
                        // Only the material of the first component at each cross-section end
                        // is tested; one non-steel segment marks every entry of this member as non-steel.
                        bool isSteel = member1d.Elements1D.All(e => e.CrossSectionBegin.Components.Items[0].Material is IMatSteel && e.CrossSectionEnd.Components.Items[0].Material is IMatSteel);

                        // Each segment adds an entry at its end point, and the first segment also
                        // adds one at its start point, so a member of n segments gives n + 1
                        // entries. For three segments: the start of segment 0; the ends of 0 and 1
                        // as inside entries whose ElementAfterNode is the next segment; and the
                        // end of 2 with no element after it.
                        for (int end1dIndex = 0; end1dIndex < segmentCount; end1dIndex++)
                        {
                            var element = member1d.Elements1D[end1dIndex];

                            // The end point is the node this segment arrives at and the start
                            // point the node it leaves from; the names say where the element lies
                            // relative to each node.
                            var pointBeforeNode = element.LineSegment.EndPoint;
                            var pointAfterNode = element.LineSegment.StartPoint;

                            if (end1dIndex == 0)
                            {
                                // The entry at the member's start node has the segment as
                                // ElementAfterNode, and GetAngles gets the two points in the order
                                // opposite to the end-node call below.
                                GetAngles(pointBeforeNode, pointAfterNode, out dirVect, out alpha, out beta);

                                var elementSameBased = new ConnectedElementDescriptor(designMember)
                                {
                                    Node = pointAfterNode,
                                    Member1D = member1d,
                                    MemberType = designBar.MemberType,
                                    NodeId = ((IModelItem)pointAfterNode).Id,
                                    ElementAfterNode = element,
                                    DirVect = dirVect,
                                    Alpha = alpha,
                                    Beta = beta,
                                    OuterPoint = pointBeforeNode.ToMediaPoint(),
                                    LCS = element.GetLcsOnPosition(0),
                                    IsSteel = isSteel,
                                };
                                nodesWithMember.Add(elementSameBased);
                            }

                            GetAngles(pointAfterNode, pointBeforeNode, out dirVect, out alpha, out beta);

                            var item = new ConnectedElementDescriptor(designMember)
                            {
                                Node = pointBeforeNode,
                                Member1D = member1d,
                                MemberType = designBar.MemberType,
                                NodeId = ((IModelItem)pointBeforeNode).Id,
                                ElementBeforeNode = element,
                                DirVect = dirVect,
                                Alpha = alpha,
                                Beta = beta,
                                LCS = element.GetLcsOnPosition(0),
                                IsSteel = isSteel,
                                OuterPoint = pointAfterNode.ToMediaPoint(),
                            };

                            // With a further segment the end point is interior to the member, and
                            // IsInside makes PositionOnRefLine 0.5 instead of 1.
                            if (end1dIndex + 1 < segmentCount)
                            {
                                item.ElementAfterNode = member1d.Elements1D[end1dIndex + 1];
                                item.IsInside = true;
                            }

                            nodesWithMember.Add(item);
                        }
                    }
                }
            }

            // Sorting by node id puts all entries of one node next to each other, which the
            // grouping loop below needs. The comparison looks at nothing else, so it sets no order
            // inside a run.
            nodesWithMember.Sort((v1, v2) => { return v1.NodeId < v2.NodeId ? -1 : (v1.NodeId > v2.NodeId ? 1 : 0); });

            int nodesWithMemberCount = nodesWithMember.Count;
            int k = 0;
            while (k < nodesWithMemberCount)
            {
                var actNode = nodesWithMember[k];
                // A non-steel entry at the head of a run skips the whole run, so that node is not
                // exported.
                if (!actNode.IsSteel)
                {
                    int skipNodeId = actNode.NodeId;
                    while (k < nodesWithMemberCount && nodesWithMember[k].NodeId == skipNodeId) k++;
                    continue;
                }

                bool allMemberSteel = true;
                int nodeId = actNode.NodeId;
                var conDescriptor = new ConnectionDescriptor();
                // A node id missing from the point container advances by one entry only, so the
                // rest of its run is tried and skipped one entry at a time.
                if (pointContainer.GetElements().TryGetValue(nodeId, out IPoint3D point))
                {
                    conDescriptor.Node = point;
                    IModelItem item = actNode.Node as IModelItem;
                    // An unnamed node takes its numeric id as the connection name.
                    conDescriptor.ConnectionName = String.IsNullOrEmpty(item.Name) ? nodeId.ToString() : item.Name;
                    List<ConnectedElementDescriptor> memberDescs = new List<ConnectedElementDescriptor>();
                    memberDescs.Add(actNode);
                    if (nodesWithMemberCount > 1)
                    {
                        // Collects the rest of the run; the loop stops at the first entry with
                        // another node id.
                        k = k + 1;
                        for (; k < nodesWithMemberCount && nodesWithMember[k].NodeId == nodeId; k++)
                        {
                            if (!nodesWithMember[k].IsSteel)
                            {
                                // export only connections with steel sections
                                allMemberSteel = false;
                                // k is left on the non-steel entry. On the next pass that entry
                                // heads the run, and the skip branch above consumes the rest of
                                // this node's entries.
                                break;
                            }

                            memberDescs.Add(nodesWithMember[k]);
                        }
                    }
                    else
                    {
                        k++;
                    }

                    // No continuous members are passed, so continuity comes only from entries
                    // whose NodeId is -1.
                    conDescriptor.Add(memberDescs, null);
                    if (allMemberSteel)
                    {
                        // A node with a non-steel entry after its first one is built here but not
                        // stored.
                        result.Add(nodeId, conDescriptor);
                    }
                }
                else
                {
                    k++;
                }
            }

            // Supports are marked only on nodes already in the map; a support at a skipped node is
            // ignored.
            if (serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IPointSupportNode>(out var supportNodeContainer))
            {
                foreach (IPointSupportNode supportNode in supportNodeContainer.GetElements().Values)
                {
                    if (result.TryGetValue(((IModelItem)supportNode.GeoPoint).Id, out ConnectionDescriptor cd))
                    {
                        cd.IsSupport = true;
                    }
                }
            }

            return result;
        }
    }
}
