/*
 * Immutable snapshot of the grid: the inspected objects, their per-object data, and the state of
 * each property and group. Each With method returns a new State that changes one value and reuses
 * the other three, so callers build a new snapshot without touching the old one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core
{
    internal sealed class State
    {
        public ImmutableList<ObjectData> ObjectData { get; }

        public ImmutableDictionary<Property, PropertyState> Properties { get; }

        public ImmutableDictionary<Group, GroupState> Groups { get; }

        public IReadOnlyList<object> Objects { get; }

        /// <summary>
        /// The starting snapshot: no objects and empty collections, which the With methods then
        /// build on.
        /// </summary>
        public State()
        {
            Objects = Array.Empty<object>();
            ObjectData = ImmutableList<ObjectData>.Empty;
            Properties = ImmutableDictionary<Property, PropertyState>.Empty;
            Groups = ImmutableDictionary<Group, GroupState>.Empty;
        }

        private State(
            IReadOnlyList<object> objects,
            ImmutableList<ObjectData> objectData,
            ImmutableDictionary<Property, PropertyState> properties,
            ImmutableDictionary<Group, GroupState> groups)
        {
            Objects = objects;
            ObjectData = objectData;
            Properties = properties;
            Groups = groups;
        }

        /// <summary>
        /// The other three values are passed through by reference, so the old and new snapshots
        /// share them.
        /// </summary>
        public State WithObjects(IReadOnlyList<object> objects)
        {
            return new State(objects, ObjectData, Properties, Groups);
        }

        public State WithObjectData(ImmutableList<ObjectData> objectData)
        {
            return new State(Objects, objectData, Properties, Groups);
        }

        public State WithProperties(ImmutableDictionary<Property, PropertyState> properties)
        {
            return new State(Objects, ObjectData, properties, Groups);
        }

        public State WithGroups(ImmutableDictionary<Group, GroupState> groups)
        {
            return new State(Objects, ObjectData, Properties, groups);
        }
    }
}
