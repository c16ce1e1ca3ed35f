/*
 * Reducer for a Redux-style store that builds the connection slice of the state (one
 * ConnectionState per connection point plus group states) from each dispatched action, the current
 * store state and the previous one. Invoke picks a branch by action type, and many branches clone
 * the current ConnectionsState and replace single entries with edited copies, while a few change
 * entries of the clone in place. Storage-changing actions go through StorageAction, which compares
 * the new and previous container storage to mark affected connections as edited.
 * AddNewConnectionPoints then adds states for new points, and WriteEditedConnections writes
 * typology changes and result resets to the connection data store and the control service.
 * CreateConGroupState builds group states and also stamps the group id onto the member entries of
 * the dictionary it receives, so it must get the dictionary of the state being returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyneLin.BimToConnections.Service;
using SyneLin.Connections.Topology;
using PrideZa.AppAutomation;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionDataStore;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.Diagnostics;
using PrideZa.Helpers;
using PrideZa.Modules;
using PrideZa.Store.Actions;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using LanguageExt;
using Redux;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.Common.CheckMember;
using GALVENO.StructModel.Libraries.CrossSection;

namespace PrideZa.Store.Reducers
{
    /// <summary>
    /// Implements IConnectionReducer with four injected services and a static logger; it keeps no
    /// other fields, so each result depends on the action, the two State arguments and what the
    /// services do.
    /// </summary>
    public class ConnectionReducer : IConnectionReducer
    {
        /// <summary>
        /// Logger instance for this class.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ccm.store.reducer.connection");

        /// db and sqlite datastore service (control the application web service together with connection web service)
        private readonly IConnControlService ConnClientService;

        /// module project item service (communicates with application web services)
        private readonly IModuleService ModuleService;

        /// connection model service (it is able to create a connection service input parameter from a structural model)
        private readonly IConnectionModelService ConnectionModelService;

        /// connection group validation service
        private readonly IConGroupValidationService _conGroupValidationService;

        /// <summary>
        /// Stores the services as given without null checks, so a missing service only fails when a
        /// branch that uses it runs.
        /// </summary>
        public ConnectionReducer(IConnControlService connClientService, IModuleService moduleService, 
            IConnectionModelService connectionModelService, IConGroupValidationService conGroupValidationService)
        {
            this.ConnClientService = connClientService;
            this.ModuleService = moduleService;
            this.ConnectionModelService = connectionModelService;
            this._conGroupValidationService = conGroupValidationService;
        }

        /// <summary>
        /// Handles every action and reacts appropriately to it
        /// </summary>
        /// <param name="action">action for which a reaction is needed.<para/>Type: <see cref="IAction"/></param>
        /// <param name="state">state of the redux store.<para/>Type: <see cref="State"/></param>
        /// <param name="previousState">previous state of the redux store.<para/>Type: <see cref="State"/></param>
        /// <returns>the output state of the connections<para/>Type: <see cref="ConnectionsState"/></returns>
        public ConnectionsState Invoke(IAction action, State state, State previousState)
        {
            // Cases are matched by runtime type in the order written, so an action type deriving
            // from a listed type would be taken by the first matching case.
            switch (action)
            {
                case CreateProjectAction a:
                    {
                        // A fresh slice is built with the action's data store, with a default
                        // ConnectionState for each connection point already in state.Storage and
                        // no group states.
                        var connectionsState = new ConnectionsState(a.ConnectionDataStore, null, null);
                        foreach (var conn in state.Storage.GetContainer<IConnectionPoint>())
                        {
                            connectionsState.States.Add(conn.Id, new ConnectionState());
                        }

                        return connectionsState;
                    }
                case OpenProjectAction a:
                    {
                        // Opening fills states from the records already in the data store, not
                        // from storage, and rebuilds groups from the project's structural model
                        // storage.
                        return this.CreateInitialState(a.ConnectionDataStore, a.Project.ServiceInputParam.StructuralModel.ContainerStorage);
                    }
                case SelectItemsAction a:
                    {
                        var connectionsState = state.ConnectionsState.Clone();
                        // Selected items are resolved to model items and only connection points
                        // are kept. Each kept point must already have a state, because the indexer
                        // reads it before replacing it with a copy whose project item data is
                        // re-initialised with isConProjectChanged false.
                        foreach (var conn in a.SelectedItems.Select(e => StateHelper.GetModelItem(state, e)).OfType<IConnectionPoint>().ToList())
                        {
                            var cs = connectionsState.States[conn.Id];
                            connectionsState.States[conn.Id] = new ConnectionState(cs)
                            {
                                ProjItemConnectionData = (ProjItemConnectionData)this.ModuleService.InitProjectItem(state.Project, conn, isConProjectChanged: false),
                            };
                        }

                        return connectionsState;
                    }
                case CloseProjectAction _:
                    {
                        // Disposes the store owned by the current slice before dropping it; every
                        // step of the chain tolerates null, so closing with no open project just
                        // returns the empty slice.
                        state?.ConnectionsState?.ConnectionDataStore?.Dispose();
                        return new ConnectionsState(null, null, null);
                    }
                case DeleteConnectionAction a:
                    {
                        // Rebuilds the dictionary without the deleted ids instead of removing them
                        // from a clone, reusing the remaining ConnectionState objects; the
                        // previous group states are not passed to the new slice. Example: states
                        // {1,2,3} and ConnectionPointId {2} give {1,3}.
                        var newState = new ConnectionsState(state?.ConnectionsState?.ConnectionDataStore, null, null);
                        foreach (var kvp in state.ConnectionsState.States)
                        {
                            if (!a.ConnectionPointId.Contains(kvp.Key))
                                newState.States.Add(kvp.Key, kvp.Value);
                        }
                        
                        return newState;
                    }
                case SynchronizeAction a:
                    {
                        // IsCad is passed as noUpdateBySM, which later makes connection-project
                        // changes go to UpdateConnectionDataStore instead of Invalidate.
                        return this.StorageAction(state, this.ConnClientService, previousState, this.ModuleService, a.Storage, a.IsCad);
                    }
                case CreateConnectionPointAction a:
                    {
                        ideaLogger.LogDebug("CreateConnectionPointAction");
                        var newState = state.ConnectionsState.Clone();

                        // The points come from the action's storage, but whether they are scanned
                        // depends on the count of states in the current, pre-action slice.
                        this.AddNewConnectionPoints(state, a.Storage, newState);

                        return newState;
                    }
                case CreateConDesignGroupAction a:
                    {
                        ideaLogger.LogDebug(nameof(CreateConDesignGroupAction));
                        var newState = state.ConnectionsState.Clone();

                        // A null group or one without items returns the clone unchanged; IsHandled
                        // is set only when a group state was actually created.
                        if (a.NewConDesignGroup != null && a.NewConDesignGroup.Items.Any())
                        {
                            // CreateConGroupState also rewrites the member entries of
                            // newState.States with the new group id, which is why the clone's
                            // dictionary is passed.
                            newState.ConGroupStates[a.NewConDesignGroup.Id] = this.CreateConGroupState(newState.States, a.NewConDesignGroup);
                            a.IsHandled = true;
                        }

                        return newState;
                    }
                case ExplodeConDesignGroupAction a:
                    {
                        ideaLogger.LogDebug("ExplodeConDesignGroupAction");
                        var newState = state.ConnectionsState.Clone();

                        a.ModifiedConPoints.Select(x => x.Id.ToString()).ToList();

                        // Each listed point must have a state and gets a copy with no group id.
                        // The group itself is then removed by the id of GroupToExplode, whether or
                        // not every member was listed.
                        foreach (var conpoint in a.ModifiedConPoints)
                        {
                            var newConnectionState = new ConnectionState(newState.States[conpoint.Id])
                            {
                                ConGroupStateId = null,
                            };
                            newState.States.Remove(conpoint.Id);
                            newState.States.Add(conpoint.Id, newConnectionState);
                        }

                        newState.ConGroupStates.Remove(a.GroupToExplode.Id);

                        return newState;
                    }

                case RemoveConnsFromGroupAction a:
                    {
                        ideaLogger.LogDebug("RemoveConnFromGroupAction");
                        var newState = state.ConnectionsState.Clone();

                        foreach (var conpoint in a.ConnsToRemove)
                        {
                            // Points without a state, or whose state resolves to no group, are
                            // skipped. Otherwise the state object in the clone is changed in place
                            // and the point is removed from the group's own ConnectionStates.
                            if (newState.States.TryGetValue(conpoint.Id, out var connectionState)
                                && newState.TryGetConGroupState(connectionState, out var conGroupState))
                            {
                                connectionState.ConGroupStateId = null;
                                conGroupState.ConnectionStates.Remove(conpoint.Id);
                            }
                        }

                        return newState;
                    }

                case AddConnsToGroupAction a:
                    {
                        ideaLogger.LogDebug("AddConnsToGroupAction");
                        var newState = state.ConnectionsState.Clone();
                        // The target group is rebuilt from its items, which already stamps its id
                        // on those entries. The loop then gives each point in ConnsToAdd a new
                        // copy carrying conGroupState.Id, and each of those points must already
                        // have a state.
                        var conGroupState = this.CreateConGroupState(newState.States, a.TargetGroup);

                        newState.ConGroupStates[a.TargetGroup.Id] = conGroupState;

                        foreach (var conpoint in a.ConnsToAdd)
                        {
                            var newConnectionState = new ConnectionState(newState.States[conpoint.Id])
                            {
                                ConGroupStateId = conGroupState.Id,
                            };
                            newState.States[conpoint.Id] = newConnectionState;
                        }
     
                        return newState;
                    }

                case CreateSubstructureAction _:
                    {
                        // Connections are unaffected, so a shallow copy is returned, or null when
                        // there is no slice.
                        return state.ConnectionsState?.ShallowCopy();
                    }

                #region Project state actions (cleaner to check them at last!)
                case ResetItemsAction a:
                    {
                        ideaLogger.LogDebug("ResetItemsAction");
                        var newState = state.ConnectionsState.Clone();
                        // A null ChangedConnections list yields an unchanged clone. Each listed
                        // point is re-initialised with isConProjectChanged true and marked edited,
                        // which lets WriteEditedConnections reset its results later.
                        if (a.ChangedConnections != null)
                        {
                            foreach (var conn in a.ChangedConnections)
                            {
                                var connState = new ConnectionState(newState.States[conn.Id])
                                {
                                    ProjItemConnectionData = (ProjItemConnectionData)this.ModuleService.InitProjectItem(state.Project, conn, isConProjectChanged: true)
                                };
                                connState.SetEdited(true);
                                newState.States[conn.Id] = connState;
                            }
                        }

                        return newState;
                    }

                case SetStorageAction a:
                    {
                        // Same path as SynchronizeAction, but noUpdateBySM keeps its default
                        // false, so connection-project changes are invalidated rather than written
                        // to the data store.
                        return this.StorageAction(state, this.ConnClientService, previousState, this.ModuleService, a.Storage);
                    }

                case EditConnectionPointAction a:
                    {
                        ideaLogger.LogDebug("EditConnectionPointAction");

                        // SetConnectionPointModified returns a new clone and leaves
                        // state.ConnectionsState as it was. WriteEditedConnections then reads
                        // records and group ids through state.ConnectionsState but writes its new
                        // entries into changedState.
                        var changedState = this.SetConnectionPointModified(a.ConnectionPoint, state.ConnectionsState);

                        this.WriteEditedConnections(state, state.Storage, changedState, false);

                        return changedState;
                    }

                case EditConDesignGroupAction a:
                    {
                        ideaLogger.LogDebug("EditConDesignGroupAction");
                        var newState = state.ConnectionsState.Clone();
                        // Recreates the group state from the modified group, replacing the old one
                        // under the same id and re-stamping the group id on its member entries.
                        var newConGroupState = this.CreateConGroupState(newState.States, a.ModifiedConDesignGroup);
                        newState.ConGroupStates[a.ModifiedConDesignGroup.Id] = newConGroupState;

                        return newState;
                    }

                case EditConnectionPointsAction a:
                    {
                        ideaLogger.LogDebug("EditConnectionPointsAction");
                        // The state is carried through the loop, so each clone starts from the
                        // previous result. Example: points 4 and 9 give clone A with 4 edited,
                        // then clone B from A with both edited. WriteEditedConnections runs after
                        // each step over every entry of the accumulated clone, not only the
                        // current point.
                        var changedState = state.ConnectionsState;

                        foreach (var cp in a.ConnectionPoints)
                        {
                            changedState = this.SetConnectionPointModified(cp, changedState);
                            this.WriteEditedConnections(state, state.Storage, changedState, false);
                        }

                        return changedState;
                    }

                case ConnectionChangedAction a:
                    {
                        ideaLogger.LogDebug("ConnectionChangedAction");
                        var newState = state.ConnectionsState.Clone();

                        // Unlike ResetItemsAction, this branch needs a non-null
                        // ChangedConnections, and each listed point must already have a state.
                        foreach (var conn in a.ChangedConnections)
                        {
                            //Update the ProjItemConnectionData, the custom and user reports are reloaded in the project inspector
                            //re-initialize the ProjItemConnectionData for the whole project item, the custom and user reports are loaded in the InspectOverview,.....
                            var connState = new ConnectionState(newState.States[conn.Id]) { ProjItemConnectionData = (ProjItemConnectionData)this.ModuleService.InitProjectItem(state.Project, conn, isConProjectChanged: true) };
                            connState.SetEdited(true);
                            newState.States[conn.Id] = connState;
                        }

                        return newState;
                    }

                case BimAction a:
                    {
                        ideaLogger.LogDebug("BimAction");
                        var newState = state.ConnectionsState.Clone();
                        // The action's storage is used both for new points and for typology, and
                        // IsCad picks UpdateConnectionDataStore over Invalidate.
                        this.AddNewConnectionPoints(state, a.Storage, newState);
                        this.WriteEditedConnections(state, a.Storage, newState, a.IsCad);
                        return newState;
                    }

                case SetConnectionCalculationStateAction a:
                    {
                        var newState = state.ConnectionsState.Clone();
                        // The point must already have a state; the status-updated state returned
                        // by WithCalculationStatus is stored back under the same id.
                        var connState = newState.States[a.ConnectionPoint.Id].WithCalculationStatus(a.CalculationStatus);
                        newState.States[a.ConnectionPoint.Id] = connState;
                        return newState;
                    }
                #endregion Project state actions

                default:
                    // Actions not listed above leave the slice as a shallow copy, or null if there
                    // is none.
                    return state.ConnectionsState?.ShallowCopy();
            }
        }

        /// <summary>
        /// Sets all States.States to not dirty.
        /// </summary>
        public ConnectionsState SetAllNotDirtyState(ConnectionsState connections)
        {
            // Keeps the data store and passes the existing group-state collection through, while
            // each connection entry is replaced by its GetNotDirtyState result; the input
            // dictionary is only enumerated.
            var newState = new ConnectionsState(connections.ConnectionDataStore, null, connections.ConGroupStates);
            foreach (var kvp in connections.States)
            {
                newState.States.Add(kvp.Key, kvp.Value.GetNotDirtyState());
            }

            return newState;
        }

        /// <summary>
        /// Works on a clone of the current slice and compares the new storage with
        /// previousState.Storage in both directions: changedContainers holds GUIDs changed as seen
        /// from the new storage, changedContainersRevert as seen from the previous one. Element
        /// changes are checked first, and the connection point branch runs only when the element
        /// container is unchanged. New points are added and edited connections written in every
        /// case, even when nothing relevant changed.
        /// </summary>
        private ConnectionsState StorageAction(State state, IConnControlService connClientService, State previousState, IModuleService moduleService, ContainerStorageImmutable storage, bool noUpdateBySM = false)
        {
            var newState = state.ConnectionsState.Clone();
            var changedContainers = storage.GetChangedContainers(previousState.Storage);
            var changedContainersRevert = previousState.Storage.GetChangedContainers(storage);

            // Once the element container has changed, every changed container is walked, not only
            // the element one, so the items are sorted out by runtime type below.
            if (changedContainers.Contains(typeof(IElement1D).GUID))
            {
                ideaLogger.LogDebug("StorageAction : Container<IElement1D> was modified");
                foreach (var itemGuid in changedContainers)
                {
                    var container = storage.GetContainer(itemGuid);
                    // The previous container is found by the same GUID. The helpers return null
                    // when it holds another item type or lacks the id, and by the Equals contract
                    // a null previous item never matches, so new items count as changed.
                    var previousContainer = previousState.Storage.GetContainer(itemGuid);

                    foreach (var item in container)
                    {
                        if (item is IElement1D editedElement)
                        {
                            var element = GetElementById(previousContainer, editedElement.Id);
                            if (!editedElement.Equals(element))
                            {
                                // Marks each connection reached from this element through member,
                                // design member and connected member as edited, writing directly
                                // into newState.States.
                                _ = this.SetConnectionStatesEdited(storage, newState, editedElement);
                            }
                        }
                        else if (item is ICrossSection editedCrossSection)
                        {
                            var crossSection = GetCrossSectionById(previousContainer, editedCrossSection.Id);
                            if (!editedCrossSection.Equals(crossSection))
                            {
                                // A changed cross-section affects only elements that use it at
                                // their begin or end and that themselves differ from their
                                // previous version; an element equal to its previous copy is left
                                // alone.
                                foreach (var element in storage.Elements1D.Values
                                 .Where(x => x.CrossSectionBegin.Id == editedCrossSection.Id || x.CrossSectionEnd.Id == editedCrossSection.Id))
                                {
                                    // The previous element container is fetched for each element,
                                    // and SingleOrDefault finds the element's earlier version by
                                    // id.
                                    previousState.Storage.TryGetContainer<IElement1D>(out var previousElems);
                                    var previousElement = previousElems.SingleOrDefault(x => x.Id == element.Id);
                                    if (!element.Equals(previousElement))
                                    {
                                        _ = this.SetConnectionStatesEdited(storage, newState, element);
                                    }
                                }
                            }
                        }
                        else if (item is IConnectionPoint editedCp)
                        {
                            var cp = GetConnectionPointById(previousContainer, editedCp.Id);

                            // A changed connection point clears HasResults on the record of every
                            // state in the clone whose point is in the new storage, not only the
                            // edited one, by changing the ProjItemConnectionData reached from
                            // those states.
                            foreach (IConnectionPoint cpt in storage.ConnectionPoints.Values)
                            {
                                if (newState.States.TryGetValue(cpt.Id, out ConnectionState copyConnectionState))
                                {
                                    copyConnectionState.ProjItemConnectionData.ConnectionRecord.HasResults = false;
                                    newState.States[cpt.Id] = copyConnectionState;
                                }
                            }
                        }
                    }
                }
            }
            else if (changedContainers.Contains(typeof(IConnectionPoint).GUID))
            {
                // Check if there are changes in connection points (application setup wasn't changed)
                ideaLogger.LogDebug("StorageAction : Container<IConnectionPoint> was modified");
                // The first changed container in each direction is taken as the connection point
                // container.
                var activeConnections = storage.GetContainer(changedContainers.First());
                var previousConnections = previousState.Storage.GetContainer(changedContainersRevert.First());

                foreach (var editedItem in activeConnections)
                {
                    var activeConnection = editedItem as IConnectionPoint;
                    // A point found in the previous container is marked edited in place only when
                    // it differs from its previous version; a point not found there gets a fresh
                    // edited state that replaces any existing entry.
                    if (previousConnections.TryGetValue(activeConnection.Id, out var revertConnection))
                    {
                        if (!revertConnection.Equals(activeConnection))
                        {
                            newState.States[activeConnection.Id].SetEdited(true);
                        }
                    }
                    else
                    {
                        // This is new connection, not part of previous state
                        var cpState = new ConnectionState();
                        cpState.SetEdited(true);
                        if (newState.States.ContainsKey(activeConnection.Id))
                            newState.States[activeConnection.Id] = cpState;
                        else
                            newState.States.Add(activeConnection.Id, cpState);
                    }
                }
            }

            // Runs for every storage action, so new points and edited connections are handled even
            // when neither checked container changed.
            this.AddNewConnectionPoints(state, storage, newState);
            this.WriteEditedConnections(state, storage, newState, noUpdateBySM);

            return newState;
        }

        #region Helper functions

        /// <summary>
        /// Adds an edited default state for each connection point of storage that has no entry in
        /// newState and logs their ids and names. The scan runs only when the storage count differs
        /// from the state count of the pre-action slice: 6 points against 5 states triggers it,
        /// while 5 against 5 skips it even when the ids differ. Each point is also requested from
        /// the data store by id during the scan, and the record is discarded.
        /// </summary>
        private void AddNewConnectionPoints(State state, ContainerStorageImmutable storage, ConnectionsState newState)
        {
            //Add new connections
            StringBuilder newcon = new StringBuilder();
            var conndb = state.ConnectionsState.ConnectionDataStore;
            if (storage.ConnectionPoints != null && storage.ConnectionPoints.Count != state.ConnectionsState.States.Count)
            {
                foreach (var item in storage.ConnectionPoints)
                {
                    if (!newState.States.ContainsKey(item.Key))
                    {
                        // Add connection state to new state if new added conPoint
                        var cpState = new ConnectionState();
                        cpState.SetEdited(true);
                        newState.States.Add(item.Value.Id, cpState);
                        _ = newcon.Append($"{item.Key} {item.Value.Name}; ");
                    }

                    _ = conndb.GetConnection(item.Value.Id);
                }

                ideaLogger.LogDebug("AddNewConnectionPoints : New connections : '" + newcon.ToString() + "'");
            }
        }

        /// <summary>
        /// Returns a clone in which cp is marked edited. An unknown point gets a fresh edited
        /// state, and a known one is replaced by an edited copy instead of being changed, so the
        /// state objects of currentState are not touched.
        /// </summary>
        private ConnectionsState SetConnectionPointModified(IConnectionPoint cp, ConnectionsState currentState)
        {
            var tmpState = currentState.Clone();
            if (!tmpState.States.ContainsKey(cp.Id))
            {
                //Add connection state to tmpState if new added conPoint
                var cpState = new ConnectionState();
                cpState.SetEdited(true);
                tmpState.States.Add(cp.Id, cpState);
            }
            else
            {
                var modState = new ConnectionState(tmpState.States[cp.Id]);
                modState.SetEdited(true);
                tmpState.States[cp.Id] = modState;
            }

            return tmpState;
        }

        /// <summary>
        /// Sets the connection states to edited for all connections attached to the element
        /// </summary>
        /// <param name="element"></param>
        private Dictionary<int, ConnectionState> SetConnectionStatesEdited(ContainerStorageImmutable storage, ConnectionsState connectionStates, IElement1D element)
        {
            // Walks from the element to each Member1D containing it, then to each design member
            // containing that member, then to each connection point that lists that design member
            // among its connected members. Only states not yet edited are replaced by edited
            // copies and recorded, so a connection reached twice is added to the dictionary once.
            // SingleOrDefault throws if a member lists the element twice, or a design member the
            // member twice.
            var affectedConnections = new Dictionary<int, ConnectionState>();

            var members = storage.Members1D.Values
                .Where(x => x.Elements1D.SingleOrDefault(y => y.Id == element.Id) != null);

            foreach (var member in members)
            {
                var designMembers = storage.DesignMembers.Values
                    .Where(x => x.Members.SingleOrDefault(y => y.Id == member.Id) != null);

                foreach (var designMember in designMembers)
                {
                    var connections = storage.ConnectionPoints.Values.Where(x => x.ConnectedMembers.SingleOrDefault(y => y.DesignMember == designMember) != null);

                    foreach (var conn in connections)
                    {
                        if (connectionStates.States.TryGetValue(conn.Id, out var connectionState))
                        {
                            if (connectionState.IsEdited == false)
                            {
                                var editState = new ConnectionState(connectionState);
                                editState.SetEdited(true);
                                connectionStates.States[conn.Id] = editState;

                                // some conns may not be changed yet. Keep track of changed conns.
                                affectedConnections.Add(conn.Id, editState);
                            }
                        }
                    }
                }
            }

            return affectedConnections;
        }

        /// <summary>
        /// Returns the cross-section only when the container's item type is exactly ICrossSection
        /// and holds the id, otherwise null. This lets StorageAction probe every changed container
        /// with each item's id.
        /// </summary>
        private static ICrossSection GetCrossSectionById(IContainer container, int id)
        {
            if (container.GetContItemType() == typeof(ICrossSection) && container.TryGetValue(id, out var obj))
            {
                return (ICrossSection)obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern for connection points: null unless the container holds IConnectionPoint
        /// items and contains the id.
        /// </summary>
        private static IConnectionPoint GetConnectionPointById(IContainer container, int id)
        {
            if (container.GetContItemType() == typeof(IConnectionPoint) && container.TryGetValue(id, out var obj))
            {
                return (IConnectionPoint)obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern for elements: null unless the container holds IElement1D items and contains
        /// the id.
        /// </summary>
        private static IElement1D GetElementById(IContainer container, int id)
        {
            if (container.GetContItemType() == typeof(IElement1D) && container.TryGetValue(id, out var obj))
            {
                return (IElement1D)obj;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Write changed and unchanged conenctions to calcApp
        /// </summary>
        /// <param name="state"></param>
        private void WriteEditedConnections(State state, ContainerStorageImmutable storage, ConnectionsState newState, bool noUpdateBySM)
        {
            ideaLogger.LogDebug(nameof(WriteEditedConnections));

            // Iterates a snapshot of the states, so entries of newState.States can be replaced
            // inside the loop.
            var changeState = new Dictionary<int, ConnectionState>(newState.States);

            var changedConnectionSb = new StringBuilder();
            var notChangedConnectionSb = new StringBuilder();

            var conndb = state.ConnectionsState.ConnectionDataStore;

            List<int> conGroupStateIds = new List<int>();
            foreach (var conn_state in changeState)
            {
                // The point is looked up in state.Storage, the storage before the action, while
                // typology is computed from the storage argument. A state whose point is absent
                // from state.Storage skips the typology check and the service calls.
                var cp = state.Storage.ConnectionPoints.Values.SingleOrDefault(x => x.Id == conn_state.Key);

                if (cp != null && conn_state.Value.IsEdited)
                {
                    // Update typology of changed connections
                    var dbRecord = conndb.GetConnection(cp.Id);
                    if (dbRecord != null)
                    {
                        // check typology
                        ConTypology typology = null;
                        // Typology is recomputed only for edited points that already have a
                        // database record. A different extended code makes the record's three
                        // typology codes be rewritten and stored.
                        typology = TypologyAssignmentHelper.GetTypology(cp, this.ConnectionModelService, storage);

                        string newExtTopo = typology.GetExtendedTypologyCode();
                        if (!string.Equals(dbRecord.TypologyCodeExtended, newExtTopo))
                        {
                            ideaLogger.LogDebug($"WriteEditedConnections : Topology changed for connectionPoint = {cp.Name} existing topoCodeEx = '{dbRecord.TypologyCodeExtended}', new topoCodExe = '{newExtTopo}'");

                            // Update topology in the db
                            dbRecord.TypologyCode = typology.TypologyCode;
                            dbRecord.TypologyCode_V2 = typology.TypologyCode_V2;
                            dbRecord.TypologyCodeExtended = newExtTopo;
                            conndb.Update(dbRecord);

                            // Only groups of points whose typology changed are collected, using
                            // the group id from the pre-action slice; they are updated and
                            // revalidated after the loop.
                            if (state.ConnectionsState.States.TryGetValue(cp.Id, out var connState))
                            {
                                if (connState.ConGroupStateId.HasValue)
                                {
                                    conGroupStateIds.Add(connState.ConGroupStateId.Value);
                                }
                            }
                        }
                    }
                }

                // Handle connections changed by Conmodeler
                if (conn_state.Value.IsEdited && conn_state.Value.IsConProjectChange)
                {
                    if (cp != null)
                    {
                        // delete project item resuts from IConnectionApp
                        this.ConnClientService.DeleteResults(conn_state.Value.ProjItemConnectionData, state.Project, cp);
                        // noUpdateBySM (IsCad for synchronize and BIM actions) writes the point
                        // back to the data store; otherwise the control service invalidates it.
                        if (noUpdateBySM)
                        {
                            this.ConnClientService.UpdateConnectionDataStore(state.Project, cp);
                        }
                        else
                        {
                            this.ConnClientService.Invalidate(state.Project, cp);
                        }
                    }
                    
                    // reset status to old values
                    var tmp = newState.ConnectionDataStore.GetConnection(conn_state.Key);
                    // The record from newState's store loses its results and thumbnail flags, its
                    // stored results are deleted, the record is written back, and the new state
                    // wraps this record.
                    tmp.HasResults = false;
                    newState.ConnectionDataStore.DeleteResults(conn_state.Key);
                    tmp.HasThumbnail = false;
                    newState.ConnectionDataStore.Update(tmp);
                    var cs = new ConnectionState(conn_state.Value)
                    {
                        ProjItemConnectionData = new ProjItemConnectionData(tmp),
                    };

                    // Results are invalidated both on the pre-action state's project item data and
                    // on the new copy.
                    if (state.ConnectionsState.States.ContainsKey(conn_state.Key))
                    {
                        state.ConnectionsState.States[conn_state.Key]?.ProjItemConnectionData?.InvalidateResults();
                    }
                    
                    cs.ProjItemConnectionData.InvalidateResults();
                    newState.States[conn_state.Key] = cs;

                    changedConnectionSb.Append($"{conn_state.Key} {cp?.Name}; ");
                }
                else if (cp != null)
                {
                    notChangedConnectionSb.Append($"{cp.Id} {cp.Name}; ");
                }
            }

            // Each collected group is handled once. Example: points 3 and 4 of group 7 both change
            // typology, so 7 is collected twice but processed once. Group entries that are edited
            // connection-project changes are swapped for the new objects in newState.States, the
            // master is swapped if its id matches, and the group is revalidated. Each id must
            // exist in newState.ConGroupStates.
            foreach (int conGroupStateId in conGroupStateIds.Distinct().ToList())
            {
                var conGroupState = newState.ConGroupStates[conGroupStateId];
                var edittedConnIds = new List<int>();
                foreach (var conn in conGroupState.ConnectionStates)
                {
                    if (conn.Value.IsEdited && conn.Value.IsConProjectChange)
                    {
                        edittedConnIds.Add(conn.Key);
                    }
                }

                foreach (var conId in edittedConnIds)
                {
                    conGroupState.ConnectionStates[conId] = newState.States[conId];
                    if (conGroupState.MasterConnectionState.Id == conId)
                    {
                        conGroupState.MasterConnectionState = newState.States[conId];
                    }
                }

                StateHelper.SetValidationState(conGroupState, _conGroupValidationService);
            }

            ideaLogger.LogDebug($"WriteEditedConnections :  changedConnection = '{changedConnectionSb.ToString()}', notChangedConnectionSb = '{notChangedConnectionSb.ToString()}'");
        }

        /// <summary>
        /// Initialize connection actions when a new project is opened
        /// </summary>
        private ConnectionsState CreateInitialState(IConnectionDataStore connectionDataStore, IContainerStorage containerStorage)
        {
            // The slice is filled only from data store records, ordered by connection point id;
            // connection points in the container storage without a record get no state here.
            var newState = new ConnectionsState(connectionDataStore, null, null);

            containerStorage.GetContainer<IConnectionPoint>();
            var conDesignGroups = containerStorage.GetContainer<IConDesignGroup>();

            // Load all connections created in IConnectionApp
            // Fill connectionState
            foreach (var connectionRecord in newState.ConnectionDataStore.GetAllConnections().OrderBy(c => c.ConnectionPointId).ToList())
            {
                newState.States.Add(connectionRecord.ConnectionPointId, new ConnectionState(connectionRecord));
            }

            // Each design group becomes a group state. A group that cannot be built, for example
            // because an item or its master has no record-based state, is logged and left out
            // without stopping the load.
            foreach (IConDesignGroup conDesignGroup in conDesignGroups.GetElements().Values)
            {
                try
                {
                    var conGroup = this.CreateConGroupState(newState.States, conDesignGroup);
                    newState.ConGroupStates.Add(conDesignGroup.Id, conGroup);
                }
                catch (Exception e)
                {
                    ideaLogger.LogDebug("CreateInitialState : invalid data for connection group " + conDesignGroup.Name, e);
                }
            }
                
            return newState;
        }

        private ConGroupState CreateConGroupState(IDictionary<int, ConnectionState> connectionsState, IConDesignGroup conDesignGroup)
        {
            // Each item's state is copied, given the group id and written back into
            // connectionsState, so the caller's dictionary changes, and the group holds the same
            // new objects. Every item and the master connection need an entry, or the lookup
            // fails. The master is read after the loop, so a master that is also an item resolves
            // to its new copy. The result is validated before it is returned.
            var result = new ConGroupState()
            {
                Id = conDesignGroup.Id,
                Name = conDesignGroup.Name,
            };
            
            foreach (var conPoint in conDesignGroup.Items)
            {
                var state = connectionsState[conPoint.Id];
                var newState = new ConnectionState(state);
                newState.IsEdited = state.IsEdited;
                newState.ConGroupStateId = conDesignGroup.Id;
                connectionsState[conPoint.Id] = newState;

                result.ConnectionStates.Add(conPoint.Id, newState);
            }

            result.MasterConnectionState = connectionsState[
                conDesignGroup.MasterConnection.Id];

            StateHelper.SetValidationState(result, _conGroupValidationService);

            return result;
        }
        #endregion

    }
}
