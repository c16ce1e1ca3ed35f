/*
 * Marks connection states as edited when a design member, 1D element, 3D point or connection point
 * changes, finds a connection point by its node, and rebuilds the beam list stored in a
 * connection's data contract. UpdateElement1D and UpdatePoint3D walk from the changed item to the
 * 1D member holding it, then to the design member listing that member and its substructure entry,
 * and pass that entry to FindUpdatedDesignMember, which flags connection points whose node lies on
 * the member. All flags go into the ConnectionsState passed in, and point ids without an entry
 * there are skipped. AddBeamsToDataContractAsync reads the contract, rebuilds its beams from the
 * point's topology, carries over data from matching old beams and writes the contract back.
 */
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Topology;
using SyneLin.ConnectionService.Service;
using SyneLin.OpenModel;
using SyneLin.WsLib;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using PrideZa.Helpers;
using PrideZa.Public;
using PrideZa.Store.Model;
using PrideZa.Store.States;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.Store.Helpers
{
    public static class ConnectionPointTools
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("checkbot.connectionpointtools");

        /// <summary>
        /// Updates the Connections states
        /// </summary>
        /// <param name="storage">Storage</param>
        /// <param name="dm">Design Member Updated</param>
        /// <param name="connection">Connection State</param>
        public static void FindUpdatedDesignMember(ContainerStorageImmutable storage,
            IDesignMemberInSubStructure dm,
            ConnectionsState connection)
        {
            ideaLogger.LogDebug($"UpdateDesignMember designMemberId = '{dm.Id}', name = '{dm.Name}'");

            // Every connection point of every substructure geometry is scanned, so one changed
            // design member can flag several points.
            foreach (ISubStructureGeometry geo in storage.SubStructureGeometries.Values)
            {
                foreach (IConnectionPoint connectionPoint in geo.ConnectionPoints)
                {
                    foreach (IConnectedMember connectedMember in connectionPoint.ConnectedMembers)
                    {
                        // Matching is by design member name, not id, so any connected member whose
                        // design member has the same name counts as a match.
                        if (connectedMember.DesignMember.Name == dm.DesignMember.Name)
                        {
                            IElement1D element = null;
                            int elementIndex = -1;
                            // The design member's 1D members are tried in order, and the first one
                            // whose polyline has a segment at the connection node wins. That
                            // segment index picks the element, and a negative index means the node
                            // is not on that member.
                            for (int i = 0; i < dm.DesignMember.Members.Count; i++)
                            {
                                IMember1D mem = dm.DesignMember.Members[i] as IMember1D;
                                double st = 0.0;
                                elementIndex = GeomOperation.GetSegmentIndexOnPolyline(mem.Geometry, connectionPoint.Node, ref st);
                                if (elementIndex >= 0)
                                {
                                    element = mem.Elements1D[elementIndex];
                                    break;
                                }
                            }

                            // When no member touches the node, break leaves only the
                            // connected-members loop, so scanning goes on with the next connection
                            // point and this one is not flagged.
                            if (element is null)
                            {
                                break;
                            }

                            if (connection.States.ContainsKey(connectionPoint.Id))
                            {
                                connection.States[connectionPoint.Id].SetEdited(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Add all beams that are in the linkClosure to connection, Synch with ConModeler and WS
        /// </summary>
        /// <param name="containerStorage">Container Storage</param>
        /// <param name="connectionUpdateService">Update Service</param>
        /// <param name="editorContextProvider">Editor Context</param>
        /// <param name="cmdWSFact">WS factory</param>
        /// <param name="cp">Connection Point</param>
        /// <returns></returns>
        public static async Task AddBeamsToDataContractAsync(IContainerStorage containerStorage,
            ConnectionDataContractUpdater connectionUpdateService, SelfConnectionEditorContextProvider editorContextProvider, LibCommandFactory cmdWSFact, IConnectionPoint cp)
        {
            ConnectionSrv storageSrv = new ConnectionSrv();
            try
            {
                ConDataContract conDataContract = await connectionUpdateService.ReadConDataContractAsync(cp);
                // Only the first connection in the contract is rebuilt, and a null contract or one
                // without connections leaves the method without writing anything.
                ConnData conn = conDataContract?.Connections.Values.FirstOrDefault();

                if (conn != null)
                {
                    IContainer<IDesignMember> dmContainer = containerStorage.GetContainer<IDesignMember>();
                    var dms = dmContainer.GetElements();
                    // A light descriptor for this one point is built from all design members and
                    // then expanded into a detailed descriptor. Its topology supplies the members
                    // meeting at cp.Node in the order GetOrderedMembers returns them.
                    ConnectionDescriptor[] conDesc = new ConnectionDescriptor[]
                    {
                        ConDescriptorProviderSM.CreateLightConDescriptor(dms,cp,cp.Node)
                    };
                    var cdp = new ConDescriptorProviderSM(containerStorage, conDesc);
                    var members = cdp.CreateDetailedConDescriptor(conDesc[0]).GetTopology().GetOrderedMembers(true).ToList();

                    // Old beams are copied out before the clear so their ids, names and AddData
                    // can be carried over, and so their count can be compared when writing.
                    List<BeamData> oldBeams = new List<BeamData>();
                    foreach (var beam in conn.Beams)
                    {
                        oldBeams.Add(beam.Value);
                    }

                    conn.Beams.Clear();
                    foreach (ITopologicalMember member in members)
                    {
                        CreateSegmentCommandData data = ConProjFactory.CreateSegmentData(member);
                        // This library item converts segment command data both ways: FromCM gives
                        // the stored form for the new beam, and ToCM below reads old beams back
                        // for matching.
                        var item = cmdWSFact.CreateType(Guid.Parse("0efb645e-ff7c-4da6-bfa1-b7fc2e568c09"));
                        LibItemData dataFromCM = item.FromCM(data, editorContextProvider);
                        // Topology members whose related beam id is not a key in the design member
                        // container add no beam to the rebuilt list.
                        if (dmContainer.TryGetValue(member.RelatedBeam.Id, out IDesignMember dm))
                        {
                            var beamData = new BeamData()
                            {
                                CommandId = ConnectionCmdTypes.CreateSegmentCommandGuid,
                                Data = dataFromCM,
                                Id = member.RelatedBeam.Id,
                                Name = dm.Name,
                                IsBearing = member.RelatedBeam.IsBearingMember
                            };

                            // Each old beam is converted back and matched on OriginalModelId. On a
                            // match the new entry keeps the old id, name and AddData, so existing
                            // keys and extra data survive the rebuild, and if several old beams
                            // match, the last one wins.
                            foreach (var theOld in oldBeams)
                            {
                                var cmdDescription = item.ToCM(theOld.Data, editorContextProvider) as CreateSegmentCommandData;
                                if (cmdDescription != null && cmdDescription.OriginalModelId == data.OriginalModelId)
                                {
                                    beamData.Id = theOld.Id;
                                    beamData.Name = theOld.Name;
                                    beamData.Data.AddData = theOld.Data.AddData;
                                }
                            }

                            // Two topology members can end up with the same id, for example when
                            // both match one old beam, so the indexer replaces the earlier entry
                            // instead of adding a duplicate key.
                            if (conn.Beams.ContainsKey(beamData.Id))
                            {
                                conn.Beams[beamData.Id] = beamData;
                            }
                            else
                            {
                                conn.Beams.Add(beamData.Id, beamData);
                            }
                        }
                    }

                    ISTools.UpdateISInfo(conDataContract);
                    // The last argument is true only when the beam count changed. For example, 3
                    // old beams and 4 rebuilt ones give true, while a rebuild with the same count
                    // gives false even if the beams differ.
                    connectionUpdateService.WriteConDataContract(cp, conDataContract, conn.Beams.Count != oldBeams.Count);
                }
            }
            finally
            {
                storageSrv?.Dispose();
            }
        }

        /// <summary>
        /// Updates the Connections states
        /// </summary>
        /// <param name="cp">Connection Point Updated</param>
        /// <param name="connection">Connection State</param>
        public static void UpdateConnectionPoint(IConnectionPoint cp, ConnectionsState connection)
        {
            ideaLogger.LogDebug($"UpdateConnectionPoint pointId = '{cp.Id}'");

            if (connection.States.ContainsKey(cp.Id))
            {
                connection.States[cp.Id].SetEdited(true);
            }

        }

        /// <summary>
        /// Updates the Design Point
        /// </summary>
        /// <param name="storage">Storage</param>
        /// <param name="element1D">Element 1D Updated</param>
        /// <param name="connection">Connection State</param>
        public static void UpdateElement1D(ContainerStorageImmutable storage, IElement1D element1D, ConnectionsState connection)
        {
            ideaLogger.LogDebug($"UpdateElement1D elementId = {element1D.Id}");

            // Only the first 1D member holding the element and the first design member listing it
            // are used. The return below ends the method even when no substructure entry is found,
            // so at most one design member is handled per call.
            foreach (var mem in storage.Members1D)
            {
                if (mem.Value.Elements1D.Any(el => el.Id == element1D.Id))
                {
                    foreach (var dm in storage.DesignMembers)
                    {
                        if (dm.Value.Members.Any(m => m.Id == mem.Key))
                        {
                            IDesignMemberInSubStructure geoDM = storage.DesignMembersInSubStructure.Values.FirstOrDefault(s => s.DesignMember.Id == dm.Key);
                            if (geoDM != null)
                            {
                                FindUpdatedDesignMember(storage, geoDM, connection);
                            }

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the Connection States
        /// </summary>
        /// <param name="storage">Storage</param>
        /// <param name="pt">Point Updated</param>
        /// <param name="connection">Connection State</param>
        public static void UpdatePoint3D(ContainerStorageImmutable storage, IPoint3D pt, ConnectionsState connection)
        {
            ideaLogger.LogDebug($"UpdatePoint3D");
            foreach (var mem in storage.Members1D)
            {
                foreach (var elem in mem.Value.Elements1D)
                {
                    // A point counts when it is the start or end of an element, and the first such
                    // element whose member belongs to a design member ends the search through the
                    // return below.
                    if (elem.LineSegment.StartPoint == pt || elem.LineSegment.EndPoint == pt)
                    {
                        foreach (var dm in storage.DesignMembers)
                        {
                            if (dm.Value.Members.Any(m => m.Id == mem.Key))
                            {
                                IDesignMemberInSubStructure geoDM = storage.DesignMembersInSubStructure.Values.FirstOrDefault(s => s.DesignMember.Id == dm.Key);
                                if (geoDM != null)
                                {
                                    FindUpdatedDesignMember(storage, geoDM, connection);
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the corresponding Connection Point created by the user
        /// </summary>
        /// <param name="node">Node</param>
        /// <param name="state">State</param>
        /// <returns></returns>
        public static IConnectionPoint FindConnectionPointByNode(IPoint3D node, State state)
        {
            // Nodes are matched by model item id, not by coordinates, and the first connection
            // point with that node id is returned, or null when none matches.
            var cps = state.Storage.GetContainer<IConnectionPoint>();
            ideaLogger.LogDebug($"FindConnectionPointByNode node.X = {node.X} node.Y = {node.Y} node.Z = {node.Z}");
            foreach (var cp in cps)
            {
                if ((node as IModelItem).Id == (cp.Node as IModelItem).Id)
                {
                    ideaLogger.LogDebug($"FindConnectionPointByNode found connection point Id = {cp.Id}");
                    return cp;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns false as soon as a point's record says it is not a connection project, and true
        /// otherwise, including for an empty list. When state, the data or the record is null, the
        /// null-conditional chain yields null rather than false, so that point counts as created.
        /// </summary>
        public static bool GetAllConnectionsCreated(ConnectionsState state, IEnumerable<IConnectionPoint> connectionPoints)
        {
            foreach (var cp in connectionPoints)
            {
                if (state?.States[cp.Id]?.ProjItemConnectionData?.ConnectionRecord?.IsIdeaConProject == false)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
