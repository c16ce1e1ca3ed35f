using System.Collections.Generic;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALVENO.UI.Common.Controls.Tree.Helpers
{
    /// <summary>
    /// Class with static methods for <see cref="TreeViewModel Tree"/>.
    /// </summary>
    public static class TreeHelper
    {
        /// <summary>
        /// Gets item from <see cref="ITreeDescriptor"/>.
        /// </summary>
        /// <param name="descriptor">Descriptor to find item with.</param>
        /// <param name="nodes">Nodes to find descriptor.</param>
        /// <returns>Found item.</returns>
        public static ITreeItemViewModel? GetItemFromDescriptor(ITreeDescriptor descriptor, ICollection<ITreeItemViewModel>? nodes)
        {
            // Returns null for a null descriptor or null nodes; FindNode returns null in both
            // cases as well.
            if (descriptor == null)
            {
                return null;
            }

            return FindNode(nodes, descriptor);
        }

        /// <summary>
        /// Searches the whole tree for a node whose <see cref="ITreeItemViewModel.TreeDescriptor"/> matches
        /// the given <paramref name="descriptor"/>.
        /// </summary>
        /// <param name="nodes">The nodes to search in.</param>
        /// <param name="descriptor">The descriptor to search for.</param>
        /// <returns>
        /// The first matching node, or <c>null</c> if the descriptor is <c>null</c>
        /// or no matching node is found.
        /// </returns>
        public static ITreeItemViewModel? FindNode(ICollection<ITreeItemViewModel>? nodes, ITreeDescriptor descriptor)
        {
            if (nodes == null || descriptor == null)
            {
                return null;
            }

            // Depth-first pre-order search: a node is checked before its children, and the first
            // match in that order is returned.
            foreach (var node in nodes)
            {
                if (node?.TreeDescriptor != null && descriptor.Equals(node.TreeDescriptor))
                {
                    return node;
                }

                var found = FindNode(node?.Nodes, descriptor);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Ensures every ancestor of each descriptor in <paramref name="selectedDescriptors"/>
        /// is expanded, so imported selections remain visible.
        /// </summary>
        public static void EnsureAncestorsExpanded(ObservableCollection<ITreeItemViewModel>? nodes, IEnumerable<ITreeDescriptor>? selectedDescriptors)
        {
            if (nodes == null || selectedDescriptors == null)
            {
                return;
            }

            // Null descriptors are dropped; when nothing remains there is nothing to expand.
            var selectedSet = new HashSet<ITreeDescriptor>(selectedDescriptors.Where(d => d != null));
            if (selectedSet.Count == 0)
            {
                return;
            }

            foreach (var root in nodes)
            {
                ExpandAncestorsOf(root, selectedSet);
            }
        }

        private static bool ExpandAncestorsOf(ITreeItemViewModel? node, HashSet<ITreeDescriptor> selectedSet)
        {
            if (node == null)
            {
                return false;
            }

            // A selected node reports true without searching its own children, so selections
            // nested under another selected node do not open that node.
            if (node.TreeDescriptor != null && selectedSet.Contains(node.TreeDescriptor))
            {
                return true;
            }

            if (node.Nodes == null)
            {
                return false;
            }

            bool hasSelectedDescendant = false;
            // Every child is visited with no early exit, so all branches that hold a selection are
            // opened, not only the first.
            foreach (var child in node.Nodes)
            {
                if (ExpandAncestorsOf(child, selectedSet))
                {
                    hasSelectedDescendant = true;
                }
            }

            if (hasSelectedDescendant)
            {
                // Only ancestors are expanded; the selected node itself and unrelated branches
                // keep their state, and nothing is collapsed.
                node.IsExpanded = true;
            }

            return hasSelectedDescendant;
        }

        /// <summary>
        /// Tells whether item is group node.
        /// </summary>
        /// <param name="item"><see cref="TreeItemViewModelBase"/> node.</param>
        /// <returns>True/false.</returns>
        public static bool IsGroupNode(ITreeItemViewModel? item)
        {
            // Requires a descriptor as well as the IsGroupNode flag.
            return item != null && item.TreeDescriptor != null && item.IsGroupNode;
        }

        /// <summary>
        /// Determines whether the two items have the same group identifier.
        /// </summary>
        /// <param name="item1">First item to compare.</param>
        /// <param name="item2">Second item to compare.</param>
        /// <returns>True if items are of the same type; otherwise, false.</returns>
        public static bool IsItemsSameType(ITreeItemViewModel? item1, ITreeItemViewModel? item2)
        {
            // Two items with no descriptor or no group identifier compare as the same type.
            return Equals(item1?.TreeDescriptor?.GroupIdentifier, item2?.TreeDescriptor?.GroupIdentifier);
        }

        /// <summary>
        /// Synchronizes two tree collections by comparing and updating items based on their tree descriptors.
        /// Handles additions, deletions, and updates of items between the collections.
        /// </summary>
        /// <param name="currentTree">The current tree collection to be updated.</param>
        /// <param name="newTree">The new tree collection to sync with.</param>
        public static void SyncTwoTreeCollection(ObservableCollection<ITreeItemViewModel> currentTree, IEnumerable<ITreeItemViewModel> newTree)
        {
            // The new tree is materialised once, so a lazy sequence is not enumerated again.
            var newTreeArray = newTree.ToArray();
            var syncResult = CalculateNodeChanges(currentTree, newTreeArray);
            SyncInternal(syncResult, currentTree);
        }

        /// <summary>
        /// Computes the node changes between two sets of tree view model items.
        /// </summary>
        /// <param name="currentNodes">The current collection of tree view model items.</param>
        /// <param name="newNodes">The new collection of tree view model items.</param>
        /// <returns>
        /// A <see cref="SyncResult"/> containing the nodes that were added and deleted.
        /// </returns>
        private static SyncResult CalculateNodeChanges(IEnumerable<ITreeItemViewModel> currentNodes, IEnumerable<ITreeItemViewModel> newNodes)
        {
            var currentNodeMap = CreateFlatMap(currentNodes);
            var newNodeMap = CreateFlatMap(newNodes);

            // Keys are compared by reference, so a node counts as added when its instance is
            // absent from the current tree, even if an equal node exists there. For a freshly
            // built tree this is usually every new node; pairing by descriptor happens later in
            // SyncInternal.
            var newItems = newNodeMap.Where(newItem => !currentNodeMap.ContainsKey(newItem.Key))
                .ToDictionary(pair => pair.Key, pair => pair.Value, NodeReferenceComparer);

            var currentItems = currentNodeMap.Where(currentItem => !newNodeMap.ContainsKey(currentItem.Key))
                .ToDictionary(pair => pair.Key, pair => pair.Value, NodeReferenceComparer);

            var newItemDescriptors = new HashSet<ITreeDescriptor>(newItems.Keys.Select(item => item.TreeDescriptor!));
            // Keeps only the topmost added nodes: a node whose parent is itself being added
            // arrives inside that parent, so adding it again would duplicate it. Root nodes have a
            // null parent and are always kept. For example, adding A with child B yields one
            // entry, A.
            newItems = newItems.Where(kvp => kvp.Value == null || !newItemDescriptors.Contains(kvp.Value))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value, NodeReferenceComparer);

            var currentItemDescriptors = new HashSet<ITreeDescriptor>(currentItems.Keys.Select(item => item.TreeDescriptor!));
            // Same reduction for deletions: removing a parent already removes its descendants, so
            // only the topmost deleted nodes stay.
            currentItems = currentItems.Where(kvp => kvp.Value == null || !currentItemDescriptors.Contains(kvp.Value))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value, NodeReferenceComparer);

            var syncResult = new SyncResult
            {
                AddedItems = newItems,
                DeletedItems = currentItems
            };

            return syncResult;
        }

        /// <summary>
        /// Creates a flat dictionary that maps each <see cref="ITreeItemViewModel"/>
        /// to its direct parent's <see cref="ITreeDescriptor"/>.
        /// </summary>
        /// <param name="rootItems">
        /// An enumerable collection of root <see cref="ITreeItemViewModel"/> instances
        /// representing the tree to process.
        /// </param>
        /// <returns>
        /// A dictionary mapping each child item to its direct parent's tree descriptor.
        /// Root-level items are assigned a <c>null</c> parent mapping.
        /// Returns an empty dictionary if <paramref name="rootItems"/> is <c>null</c>.
        /// </returns>
        private static Dictionary<ITreeItemViewModel, ITreeDescriptor?> CreateFlatMap(
            IEnumerable<ITreeItemViewModel>? rootItems)
        {
            // Keys are compared by reference so that equal-valued nodes in different places keep
            // separate entries.
            var map = new Dictionary<ITreeItemViewModel, ITreeDescriptor?>(NodeReferenceComparer);

            if (rootItems is null)
            {
                return map;
            }

            foreach (var item in rootItems)
            {
                // Root items map to a null parent, which SyncInternal later treats as the root
                // collection.
                map[item] = null;
                PopulateParentChildGroupMapRecursively(item, map);
            }

            return map;
        }

        private static void SyncInternal(SyncResult syncResult, ObservableCollection<ITreeItemViewModel> currentTree)
        {
            var currentDescriptorMap = CreateDescriptorMap(currentTree);
            var groupedNodes = syncResult.DeletedItems.Select(e => new SyncRecord(null, e.Key, e.Value, SyncOperation.Delete)).ToList();
            var addedNodes = syncResult.AddedItems.Select(e => new SyncRecord(e.Key, null, e.Value, SyncOperation.Add)).ToList();

            foreach (var syncPair in addedNodes)
            {
                // Pairs each added node with a deleted node of the same descriptor, so that a node
                // rebuilt in place becomes one Sync record instead of a delete and an add. The
                // Sync record takes the parent descriptor of the added side, and its constructor
                // compares both subtrees to set IsUnchanged.
                var existingGroupNode = groupedNodes.FirstOrDefault(e => e.RemovedViewModel?.TreeDescriptor != null && e.RemovedViewModel.TreeDescriptor.Equals(syncPair.AddedViewModel!.TreeDescriptor));
                if (existingGroupNode != default)
                {
                    groupedNodes.Add(new SyncRecord(syncPair.AddedViewModel, existingGroupNode.RemovedViewModel, syncPair.ParentTreeDescriptor, SyncOperation.Sync));
                    groupedNodes.Remove(existingGroupNode);
                    continue;
                }
                groupedNodes.Add(syncPair);
            }

            // Points each changed descriptor at the incoming instance, so that records whose
            // parent was replaced are applied to the new parent's children. Unchanged Sync records
            // are skipped because the old instance stays on screen.
            foreach (var syncNode in groupedNodes)
            {
                var descriptor = syncNode.AddedViewModel?.TreeDescriptor;
                if (descriptor != null && !syncNode.IsUnchanged)
                {
                    currentDescriptorMap[descriptor] = syncNode.AddedViewModel!;
                }
            }

            // Records are applied per parent collection; a null parent means the root collection.
            foreach (var group in groupedNodes.GroupBy(pair => pair.ParentTreeDescriptor))
            {
                var key = group.Key;
                if (key == null)
                {
                    UpdateNode(group, currentTree);
                    continue;
                }

                // A group whose parent descriptor is not in the map is not applied.
                if (currentDescriptorMap.TryGetValue(key, out var currentItem))
                {
                    UpdateNode(group, currentItem.Nodes!);
                }
            }
        }

        private static void PopulateParentChildGroupMapRecursively(
            ITreeItemViewModel currentParent,
            Dictionary<ITreeItemViewModel, ITreeDescriptor?> map)
        {
            if (currentParent.Nodes == null || !currentParent.Nodes.Any())
            {
                return;
            }

            var childNodes = currentParent.Nodes;
            var parentDescriptor = currentParent.TreeDescriptor;

            foreach (var childNode in childNodes)
            {
                if (childNode is not null)
                {
                    // A child with a null descriptor is still mapped, and its own children get a
                    // null parent descriptor, which later groups them with root nodes.
                    map[childNode] = parentDescriptor;
                    PopulateParentChildGroupMapRecursively(childNode, map);
                }
            }
        }

        /// <summary>
        /// Recursively builds a dictionary mapping tree descriptors to their corresponding tree view model items.
        /// </summary>
        /// <param name="items">The collection of tree view model items to process.</param>
        /// <returns>
        /// A dictionary mapping <see cref="ITreeDescriptor"/> keys to their corresponding <see cref="ITreeItemViewModel"/> values.
        /// </returns>
        public static Dictionary<ITreeDescriptor, ITreeItemViewModel> CreateDescriptorMap(IEnumerable<ITreeItemViewModel> items)
        {
            // Breadth-first walk; when a descriptor occurs more than once, the node visited last
            // overwrites the earlier entry.
            var map = new Dictionary<ITreeDescriptor, ITreeItemViewModel>();
            var queue = new Queue<ITreeItemViewModel>(items);
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                if (item.TreeDescriptor != null)
                {
                    map[item.TreeDescriptor] = item;
                }

                if (item.Nodes != null)
                {
                    foreach (var child in item.Nodes)
                    {
                        queue.Enqueue(child);
                    }
                }
            }

            return map;
        }

        private static bool AreSubtreesEqual(ITreeItemViewModel a, ITreeItemViewModel b)
        {
            if (a == null || b == null)
            {
                return false;
            }

            // Requires the same runtime type as well as equality, so nodes of different types with
            // equal values still count as changed.
            if (a.GetType() != b.GetType() || !a.Equals(b))
            {
                return false;
            }

            var childrenCountA = a.Nodes?.Count ?? 0;
            var childrenCountB = b.Nodes?.Count ?? 0;
            if (childrenCountA != childrenCountB)
            {
                return false;
            }

            if (childrenCountA == 0)
            {
                return true;
            }

            // Fast path: when every child of b has a distinct non-null descriptor, children are
            // matched by descriptor in linear time.
            var childrenBByDescriptor = new Dictionary<ITreeDescriptor, ITreeItemViewModel>(childrenCountB);
            var hasIneligibleChildB = false;
            foreach (var child in b.Nodes!)
            {
                if (child?.TreeDescriptor == null || childrenBByDescriptor.ContainsKey(child.TreeDescriptor))
                {
                    hasIneligibleChildB = true;
                    break;
                }

                childrenBByDescriptor.Add(child.TreeDescriptor, child);
            }

            if (!hasIneligibleChildB)
            {
                foreach (var childA in a.Nodes!)
                {
                    if (childA?.TreeDescriptor == null || !childrenBByDescriptor.TryGetValue(childA.TreeDescriptor, out var childB) || !AreSubtreesEqual(childA, childB))
                    {
                        return false;
                    }
                }

                return true;
            }

            // Fallback when b has a null or repeated child descriptor: each child of a must match
            // a distinct child of b. Removing the matched child keeps a single child of b from
            // matching two children of a. This path is quadratic in the child count.
            var availableChildrenB = b.Nodes.ToList();
            foreach (var childA in a.Nodes!)
            {
                var matchIndex = availableChildrenB.FindIndex(childB => AreSubtreesEqual(childA, childB));
                if (matchIndex < 0)
                {
                    return false;
                }

                availableChildrenB.RemoveAt(matchIndex);
            }

            return true;
        }

        private static void UpdateNode(IGrouping<ITreeDescriptor?, SyncRecord> group, ObservableCollection<ITreeItemViewModel> collection)
        {
            foreach (var pair in group)
            {
                switch (pair.Operation)
                {
                    case SyncOperation.Add:
                        // Added nodes are appended at the end of the collection, not placed at
                        // their position in the new tree.
                        collection.Add(pair.AddedViewModel!);
                        break;
                    case SyncOperation.Delete:
                        {
                            // Only the first node with the matching descriptor is removed.
                            var index = IndexOfByDescriptor(collection, pair.RemovedViewModel?.TreeDescriptor);
                            if (index >= 0)
                            {
                                collection.RemoveAt(index);
                            }
                        }
                        break;
                    case SyncOperation.Sync:
                        {
                            var index = IndexOfByDescriptor(collection, pair.RemovedViewModel?.TreeDescriptor);
                            if (index >= 0)
                            {
                                // An unchanged subtree keeps its old instance, so its expanded and
                                // selected state stay as they are. The slot is written only if it
                                // holds another instance, which avoids a needless Replace
                                // notification.
                                if (pair.IsUnchanged)
                                {
                                    if (!ReferenceEquals(collection[index], pair.RemovedViewModel))
                                    {
                                        collection[index] = pair.RemovedViewModel!;
                                    }
                                }
                                else
                                {
                                    // The expanded state is copied before replacing, because the
                                    // new subtree is built collapsed and would otherwise close
                                    // open branches.
                                    TransferExpandedState(collection[index], pair.AddedViewModel!);
                                    collection[index] = pair.AddedViewModel!;
                                }
                            }
                            else
                            {
                                // When no node with that descriptor is left in the collection, the
                                // incoming node is appended.
                                collection.Add(pair.AddedViewModel!);
                            }
                        }
                        break;
                }
            }
        }

        private static int IndexOfByDescriptor(IList<ITreeItemViewModel> collection, ITreeDescriptor? descriptor)
        {
            if (collection == null || descriptor == null)
            {
                return -1;
            }

            for (int i = 0; i < collection.Count; i++)
            {
                var currentDescriptor = collection[i]?.TreeDescriptor;
                if (currentDescriptor != null && descriptor.Equals(currentDescriptor))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Recursively copies the <see cref="ITreeItemViewModel.IsExpanded"/> state from <paramref name="oldNode"/> and its
        /// descendants to the corresponding nodes in <paramref name="newNode"/> subtree, matching items by <see cref="ITreeItemViewModel.TreeDescriptor"/>.
        /// This prevents items from visually collapsing during synchronization.
        /// </summary>
        /// <param name="oldNode">The previous tree item whose expanded state should be preserved.</param>
        /// <param name="newNode">The new tree item that will receive the expanded state.</param>
        private static void TransferExpandedState(ITreeItemViewModel oldNode, ITreeItemViewModel newNode)
        {
            if (oldNode == null || newNode == null)
            {
                return;
            }

            var oldByDescriptor = new Dictionary<ITreeDescriptor, ITreeItemViewModel>();
            CollectByDescriptor(oldNode, oldByDescriptor);

            ApplyExpandedState(newNode, oldByDescriptor);
        }

        private static void CollectByDescriptor(ITreeItemViewModel node, Dictionary<ITreeDescriptor, ITreeItemViewModel> map)
        {
            if (node == null)
            {
                return;
            }

            if (node.TreeDescriptor != null)
            {
                // When a descriptor repeats inside the old subtree, the node visited last supplies
                // the expanded state.
                map[node.TreeDescriptor] = node;
            }

            if (node.Nodes == null)
            {
                return;
            }

            foreach (var child in node.Nodes)
            {
                CollectByDescriptor(child, map);
            }
        }

        private static void ApplyExpandedState(ITreeItemViewModel node, Dictionary<ITreeDescriptor, ITreeItemViewModel> oldByDescriptor)
        {
            if (node == null)
            {
                return;
            }

            // Nodes with no counterpart in the old subtree keep the expanded state they were built
            // with.
            if (node.TreeDescriptor != null && oldByDescriptor.TryGetValue(node.TreeDescriptor, out var oldNode))
            {
                node.IsExpanded = oldNode.IsExpanded;
            }

            if (node.Nodes == null)
            {
                return;
            }

            foreach (var child in node.Nodes)
            {
                ApplyExpandedState(child, oldByDescriptor);
            }
        }

        /// <summary>
        /// The enum of possible sync operation.
        /// </summary>
        private enum SyncOperation
        {
            /// <summary>
            /// Add a node (record added node) present in the new tree, but not in the current tree
            /// </summary>
            Add,
            /// <summary>
            /// Delete node (record removed node) present in the current tree, but not in the new tree
            /// </summary>
            Delete,
            /// <summary>
            /// Sync node (record removed and added node). The node is present in both trees, but we need to verify or update its children.
            /// </summary>
            Sync
        }

        /// <summary>
        /// Identity-based equality comparer for tree item nodes. Compares <see cref="ITreeItemViewModel"/>
        /// instances by reference so that equal-valued nodes do not collapse into one map entry.
        /// </summary>
        private static readonly IEqualityComparer<ITreeItemViewModel> NodeReferenceComparer = new ReferenceComparer();

        private sealed class ReferenceComparer : IEqualityComparer<ITreeItemViewModel>
        {
            public bool Equals(ITreeItemViewModel? x, ITreeItemViewModel? y) => ReferenceEquals(x, y);

            /// <summary>
            /// Uses the identity hash, ignoring any GetHashCode override, to stay consistent with
            /// the reference equality above.
            /// </summary>
            public int GetHashCode(ITreeItemViewModel obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }

        /// <summary>
        /// Stores data about currently synced node.
        /// </summary>
        private record SyncRecord
        {
            public SyncRecord(ITreeItemViewModel? addedViewModel, ITreeItemViewModel? removedViewModel,
                ITreeDescriptor? treeDescriptor, SyncOperation operation)
            {
                RemovedViewModel = removedViewModel;
                AddedViewModel = addedViewModel;
                ParentTreeDescriptor = treeDescriptor;
                Operation = operation;
                // Only Sync records have both sides set, so the subtree comparison runs only for
                // them; Add and Delete records are never unchanged.
                IsUnchanged = operation == SyncOperation.Sync && AreSubtreesEqual(addedViewModel!, removedViewModel!);
            }

            public ITreeItemViewModel? RemovedViewModel { get; }

            public ITreeItemViewModel? AddedViewModel { get; }

            public ITreeDescriptor? ParentTreeDescriptor { get; }

            public SyncOperation Operation { get; }

            /// <summary>
            /// Gets a value indicating whether the sync is without any difference
            /// </summary>
            public bool IsUnchanged { get; }
        }

        private class SyncResult
        {
            public Dictionary<ITreeItemViewModel, ITreeDescriptor?> AddedItems { get; internal set; } = new Dictionary<ITreeItemViewModel, ITreeDescriptor?>();

            public Dictionary<ITreeItemViewModel, ITreeDescriptor?> DeletedItems { get; internal set; } = new Dictionary<ITreeItemViewModel, ITreeDescriptor?>();
        }
    }
}
