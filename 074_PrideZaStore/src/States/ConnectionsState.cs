/*
 * Holds per-connection states and groups of equal connections, both keyed by int id, together with
 * the connection data store. ShallowCopy and Clone produce a new snapshot in which only edited
 * connections and the groups that contain them are copied; untouched states and groups are shared
 * by reference. GetProjItemConnectionData and TryGetConGroupState look up data by connection point
 * id or by a state's group id.
 */
using PrideZa.ConnectionDataStore;
using PrideZa.Modules;
using PrideZa.Store;
using PrideZa.Store.States;
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using System.Collections.Immutable;
using PrideZa.Diagnostics;
using System.Linq;

namespace PrideZa.Store.States
{
    /// <summary>
    /// Represents complete connections states
    /// </summary>
    public class ConnectionsState
    {
        /// <summary>
        /// Gets connections states
        /// </summary>
        public Dictionary<int, ConnectionState> States { get; private set; }

        /// <summary>
        /// Gets connections data store
        /// </summary>
        public IConnectionDataStore ConnectionDataStore { get; private set; }

        /// <summary>
        /// Gets groups with the same connection
        /// </summary>
        public Dictionary<int, ConGroupState> ConGroupStates { get; private set; }

        /// <summary>
        /// Null dictionaries become empty ones. Non-null dictionaries are stored as given, not
        /// copied, so later changes the caller makes to them show up here.
        /// </summary>
        public ConnectionsState(IConnectionDataStore connectionDataStore, Dictionary<int, ConnectionState> connectionStates = null, Dictionary<int, ConGroupState> groupStates = null)
        {
            ConnectionDataStore = connectionDataStore;
            States = connectionStates != null ? connectionStates : new Dictionary<int, ConnectionState>();
            ConGroupStates = groupStates != null ? groupStates : new Dictionary<int, ConGroupState>();
        }

        public ConnectionsState ShallowCopy()
        {
            if (States != null)
            {
                // SetEdited(true) also sets IsConProjectChange, so this is true once any state has
                // been edited that way. Otherwise the same instance is returned and nothing is
                // copied.
                bool isModified = States.Values.Any(x => x.IsEdited && x.IsConProjectChange);
                if (isModified)
                    return Clone();
            }

            return this;
        }

        /// <summary>
        /// Clones current <see cref="ConnectionsState"/>
        /// </summary>
        /// <returns>Cloned <see cref="ConnectionsState"/> instance</returns>
        public ConnectionsState Clone()
        {
            ConnectionsState clone = new ConnectionsState(ConnectionDataStore, null, null);
            List<int> modifiedConGroups = new List<int>();

            if (States != null)
            {
                foreach (var kvp in States)
                {
                    if (kvp.Value.IsEdited)
                    {
                        // The copy constructor resets IsEdited to false but keeps the same
                        // ProjItemConnectionData. The clone's entry is therefore a new object that
                        // no longer counts as edited.
                        clone.States.Add(kvp.Key, new ConnectionState(kvp.Value));
                        if (kvp.Value.ConGroupStateId.HasValue)
                            modifiedConGroups.Add(kvp.Value.ConGroupStateId.Value);
                    }
                    else
                    {
                        clone.States.Add(kvp.Key, kvp.Value);
                    }
                }
            }

            if (ConGroupStates != null)
            {
                HashSet<int> modifiedConGroupsSet = modifiedConGroups.Distinct().ToHashSet();

                foreach (var kvp in ConGroupStates)
                {
                    // Example: take states 1 (edited, group 7), 2 (unedited, group 7) and 3
                    // (unedited, group 8). The clone gets a new state 1 and the same objects for 2
                    // and 3. Group 7 is copied and points at the new state 1 and the shared state
                    // 2, while group 8 is shared unchanged.
                    if (modifiedConGroupsSet.Contains(kvp.Key))
                    {
                        var clonedConGroup = new ConGroupState(kvp.Value);

                        // Rewires the copied group to the clone's entries. The master's
                        // ConnectionPointId and each member key must exist in States, or the
                        // indexer throws KeyNotFoundException.
                        clonedConGroup.MasterConnectionState = clone.States[kvp.Value.MasterConnectionState.ProjItemConnectionData.ConnectionRecord.ConnectionPointId];
                        clonedConGroup.ConnectionStates = new Dictionary<int, ConnectionState>();

                        foreach (var kvp2 in kvp.Value.ConnectionStates)
                            clonedConGroup.ConnectionStates.Add(kvp2.Key, clone.States[kvp2.Key]);

                        clone.ConGroupStates.Add(kvp.Key, clonedConGroup);
                    }
                    else
                    {
                        clone.ConGroupStates.Add(kvp.Key, kvp.Value);
                    }
                }
            }

            return clone;
        }

        /// <summary>
        /// Returns cip item of connection poin
        /// </summary>
        /// <param name="connectionPointId">CP id</param>
        /// <returns>CP Item</returns>
        public ProjItemConnectionData GetProjItemConnectionData(int connectionPointId)
        {
            // A missing key and a key mapped to a null state both give null. That null is passed
            // to Ensure.ReferenceNotNull with a message naming the id.
            ProjItemConnectionData cip = (States.ContainsKey(connectionPointId)) ? States[connectionPointId]?.ProjItemConnectionData : null;

            Ensure.ReferenceNotNull(cip, $"Connection point '{connectionPointId}' was not found in the project state.");

            return cip;
        }

        /// <summary>
        /// Try to get <see cref="ConGroupState"/> from <see cref="ConnectionState"/>
        /// </summary>
        /// <param name="connectionState">Connection state</param>
        /// <param name="conGroupState">Con group state</param>
        /// <returns>True if found succesfully</returns>
        public bool TryGetConGroupState(ConnectionState connectionState, out ConGroupState conGroupState)
        {
            conGroupState = null;
            // A state without a group id returns false and leaves conGroupState null. Otherwise
            // the result is whatever ConGroupStates.TryGetValue returns.
            if (connectionState.ConGroupStateId.HasValue)
                return ConGroupStates.TryGetValue(connectionState.ConGroupStateId.Value, out conGroupState);
            else
                return false;
        }
    }
}
