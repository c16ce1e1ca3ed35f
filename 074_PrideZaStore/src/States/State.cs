/*
 * Holds one snapshot of the application state for the store: the project, structural model,
 * selection, import messages, nonconformities, change logs and per-area sub-states for
 * connections, substructures, concrete walls and sorted groups. Setters are internal, so only code
 * in this assembly replaces values, and the copy constructor lets that code start a new snapshot
 * from the previous one and then overwrite what changed. The copy shares references with its
 * source rather than copying collections, relying on the immutable collections and on the
 * sub-state types to handle their own copying. ChangeLogger gathers object diffs that are not
 * empty, and UsedAction records the kind and names of an action.
 */
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.Services.NonConformity;
using SyneLin;
using SyneLin.OpenModel.Message;
using SyneLin.WsLibCssService;
using PrideZa.SMemberModel;
using PrideZa.Store.Presentation;
using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.Services;
using PrideZa.Tools;
using Redux;
using System;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.States
{
    public sealed class State : IIdeaApplicationState
    {
        /// <summary>
        /// Created afresh for each instance and not taken over by the copy constructor, so every
        /// new State starts with an empty diff list.
        /// </summary>
        public ChangeLogger ActionChanges { get; } = new ChangeLogger();
        /// <summary>
        /// The immutable lists and sub-states start empty so readers need no null checks on them,
        /// while Project, StructuralModel and both AppState objects stay null until they are set.
        /// </summary>
        internal State()
        {
            ImportMessages = ImmutableList<OpenMessage>.Empty;
            Nonconformities = ImmutableList<INonConformityIssue>.Empty;
            SavedPositions = ImmutableDictionary<SelectedItemType, List<int>>.Empty;
            LocalConnections = ImmutableList<NotContaineredItem>.Empty;
            ItemsChangeLog = ImmutableList<ChangedItemRecord>.Empty;
            SelectedItems = ImmutableList<SelectedItem>.Empty;
            ConnectionsState = new ConnectionsState(null);
            Substructures = new SubStructureStates();
            ConcreteWalls = new ConcreteWallStates();
            SortedConGroupsState = new SortedConGroupsState(Enumerable.Empty<int>());
        }

        /// <summary>
        /// Copies every property except IsBusy and UsedAction, which fall back to false and null;
        /// values are shared by reference, so for example a List&lt;int&gt; inside SavedPositions
        /// or the SubStructureStates object is the same instance in both states until code replaces
        /// it.
        /// </summary>
        internal State(State source)
        {
            Debug.Assert(source != null);

            Id = source.Id;
            ImportMessages = source.ImportMessages;
            Nonconformities = source.Nonconformities;
            IsBimConnected = source.IsBimConnected;
            LocalConnections = source.LocalConnections;
            Project = source.Project;

            SavedPositions = source.SavedPositions;
            SelectedItems = source.SelectedItems;
            SelectedMaterialItem = source.SelectedMaterialItem;
            StructuralModel = source.StructuralModel;
            IsReadOnly = source.IsReadOnly;
            IsReadOnlyMaterial = source.IsReadOnlyMaterial;

            ConnectionsChanged = source.ConnectionsChanged;
            ItemsChangeLog = source.ItemsChangeLog;

            AppStatePersistent = source.AppStatePersistent;
            AppStateNotPersistent = source.AppStateNotPersistent;

            ConnectionsState = source.ConnectionsState;

            Substructures = source.Substructures;
            ConcreteWalls = source.ConcreteWalls;
            ConcreteItemChanged = source.ConcreteItemChanged;

            SortedConGroupsState = source.SortedConGroupsState;
        }

        /// <summary>
        /// IAppStateNotPersistent
        /// </summary>
        IAppStateNotPersistent IIdeaApplicationState.AppStateNotPersistent => AppStateNotPersistent;

        /// <summary>
        /// App state with not to be persisted in structural document
        /// </summary>
        public AppStateNotPersistent AppStateNotPersistent { get; internal set; }

        /// <summary>
        /// State with needs to be persisted in structural document
        /// </summary>
        public AppStatePersistent AppStatePersistent { get; internal set; }

        /// <summary>
        /// Both flags are carried over by the copy constructor, so once set they remain set on
        /// later states until code clears them.
        /// </summary>
        public bool ConnectionsChanged { get; internal set; } = false;
        public bool ConcreteItemChanged { get; internal set; } = false;

        public int Id { get; internal set; }
        public ImmutableList<OpenMessage> ImportMessages { get; internal set; }
        public ImmutableList<INonConformityIssue> Nonconformities { get; internal set; }
        public bool IsBimConnected { get; internal set; } = false;
        public bool IsBusy { get; internal set; } = false;
        public bool IsReadOnlyMaterial { get; internal set; }
        public ImmutableList<ChangedItemRecord> ItemsChangeLog { get; internal set; }
        // external items which are listed in checkData container but not in main model container
        public ImmutableList<NotContaineredItem> LocalConnections { get; internal set; } 
        public IIdeaProject Project { get; internal set; }
        /// <summary>
        /// The dictionary is immutable but its List&lt;int&gt; values are not, and copies of the
        /// state share them.
        /// </summary>
        public ImmutableDictionary<SelectedItemType, List<int>> SavedPositions { get; internal set; }
        public ImmutableList<SelectedItem> SelectedItems { get; internal set; }
        public SelectedItem SelectedMaterialItem { get; internal set; } // for display in material res or library
        public ConnectionsState ConnectionsState { get; internal set; }
        public SubStructureStates Substructures { get; internal set; }
        public ConcreteWallStates ConcreteWalls { get; internal set; }
        public SortedConGroupsState SortedConGroupsState { get; internal set; }

        public bool IsReadOnly { get; internal set; }

        IContainerStorage IIdeaApplicationState.Storage => Storage;
        /// <summary>
        /// Null while StructuralModel is null; the cast throws InvalidCastException if the model's
        /// ContainerStorage is of another type.
        /// </summary>
        public ContainerStorageImmutable Storage => (ContainerStorageImmutable) StructuralModel?.ContainerStorage;

        public GALVENO.StructModel.IStructuralModel StructuralModel { get; internal set; }

        public UsedAction UsedAction { get; internal set; }
    }

    public class ChangeLogger : List<ObjectDiff>
    {
        /// <summary>
        /// Runs eval at once and keeps the diff only when Differencies has at least one entry, so
        /// an unchanged object leaves no record; a null result from eval throws
        /// NullReferenceException.
        /// </summary>
        public void EvaluateChange(Func<ObjectDiff> eval)
        {
            var change = eval();
            if (change.Differencies.Any())
            {
                Add(change);
            }
        }
    }
    /// <summary>
    /// Name is null until code in this assembly sets it.
    /// </summary>
    public class UsedAction
    {
        public TypeOfAction TypeOfAction { get; internal set; }
        public List<string> Name { get; internal set; }
    }
}
