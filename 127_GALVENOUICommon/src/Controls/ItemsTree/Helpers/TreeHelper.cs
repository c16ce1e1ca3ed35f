using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;
using PrideZa.Diagnostics;

namespace GALVENO.UI.Common.Controls.ItemsTree.Helpers
{
    /// <summary>
    /// Methods to work with tree
    /// </summary>
    public static class TreeHelper
    {
        private static readonly IIdeaLogger IdeaLogger = IdeaDiagnostics.GetLogger(typeof(TreeHelper).Namespace);

        /// <summary>
        /// Find Node in descriptorClass.nodes collection ObservableCollection
        /// </summary>
        /// <param name="descriptor">tree descriptor</param>
        /// <param name="Nodes">collection of nodes</param>
        /// <returns>ITreeItemViewModel</returns>
        public static ITreeItemViewModel<T> GetItemFromDescriptor<T>(ITreeDescriptor<T> descriptor, ObservableCollection<ITreeItemViewModel<T>> Nodes)
        {
            if (descriptor == null)
            {
                return null;
            }

            // Searches the whole tree by descriptor string and returns the first depth-first
            // match.
            ITreeItemViewModel<T> item = FindNode(Nodes, descriptor.GetDescriptor());

            if (item != null)
            {
                return item;
            }

            return null;
        }


        /// <summary>
        /// Delete node by descriptor
        /// </summary>
        /// <param name="treeDescriptor">searched node</param>
        /// <param name="nodes">node item_control collection</param>
        public static void DeleteNodeByDescriptor<T>(ITreeDescriptor<T> treeDescriptor, ObservableCollection<ITreeItemViewModel<T>> nodes)
        {
            if (nodes == null || !nodes.Any())
            {
                return;
            }

            // Iterate over a snapshot, because removing from an ObservableCollection while
            // enumerating it directly would throw.
            foreach (var node in nodes.ToList())
            {
                // This compares references, so only the same descriptor instance matches, not an
                // equal one. Every match at every depth is removed.
                if (node.TreeDescriptor == treeDescriptor)
                {
                    nodes.Remove(node);
                    // A removed node's children go with it, so they are not searched.
                    continue;
                }

                DeleteNodeByDescriptor(treeDescriptor, node.Nodes);
            }
        }

        /// <summary>
        /// Remove empty groups from Generic tree items
        /// </summary>
        /// <typeparam name="T">generic type</typeparam>
        /// <param name="nodes">tree node</param>
        public static void RemoveEmptyGroupsFromGenericTreeItems<T>(ObservableCollection<ITreeItemViewModel<T>> nodes)
        {
            if (nodes == null || !nodes.Any())
            {
                return;
            }

            var emptyGroups = new List<ITreeItemViewModel<T>>();

            foreach (var node in nodes)
            {
                // Children are pruned first, so a group whose only children were empty groups
                // becomes empty and is removed in the same pass.
                RemoveEmptyGroupsFromGenericTreeItems(node.Nodes);

                // Only GenericTreeItemViewModel nodes are pruned. Other group nodes stay even when
                // empty.
                if (node is GenericTreeItemViewModel<T> md)
                {
                    if (md.IsGroupNode && (md.Nodes == null || !md.Nodes.Any()))
                    {
                        emptyGroups.Add(node);
                    }
                }
            }

            // Removal is deferred to this loop because changing the collection inside the loop
            // above would break its enumeration.
            foreach (var item in emptyGroups)
            {
                nodes.Remove(item);
            }
        }

        /// <summary>
        /// Insert collection of ITreeItemViewModel
        /// </summary>
        /// <param name="items">items to insert</param>
        /// <param name="nodes">node where items are inserted</param>
        public static void InsertObservableCollectionToNode<T>(ObservableCollection<ITreeItemViewModel<T>> items, ObservableCollection<ITreeItemViewModel<T>> nodes)
        {
            // Each item is placed by its own Id, so input order does not matter and duplicates are
            // skipped.
            foreach (var item in items)
            {
                InsertTreeItemToNodeByDescriptor(item, nodes);
            }
        }

        /// <summary>
        /// Insert ITreeItemViewModel by the ID, otherwise in the last position
        /// </summary>
        /// <param name="itemToAdd">item to insert</param>
        /// <param name="nodes">collection where item is inserted</param>
        public static void InsertTreeItemToNodeByDescriptor<T>(ITreeItemViewModel<T> itemToAdd, ObservableCollection<ITreeItemViewModel<T>> nodes)
        {
            if (nodes == null)
            {
                return;
            }

            if (itemToAdd == null)
            {
                return;
            }

            // An item whose Id is not an integer is silently not inserted.
            if (!int.TryParse(itemToAdd.TreeDescriptor.Id, out int idIToAdd))
            {
                return;
            }

            // The duplicate check searches the whole subtree under nodes, not just this level.
            if (FindNode(nodes, itemToAdd.TreeDescriptor.GetDescriptor()) != null)
            {
                IdeaLogger.LogDebug("The item is already in the tree. The second insert of item with descriptor {0} will be ignored.", itemToAdd.TreeDescriptor.GetDescriptor());
                return;
            }

            // Insert before the first sibling with a larger numeric Id, otherwise append. Siblings
            // with non-numeric Ids are skipped. For Ids 1, 3, 5, inserting 4 gives index 2, and
            // inserting 3 goes after the existing 3.
            var index = nodes.Count;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (int.TryParse(nodes[i].TreeDescriptor.Id, out int id))
                {
                    if (id > idIToAdd)
                    {
                        index = i;
                        break;
                    }
                }
            }

            nodes.Insert(index, itemToAdd);
        }

        /// <summary>
        /// Find nodes by predicate
        /// </summary>
        /// <param name="nodes">Catalog nodes</param>
        /// <param name="predicate">predicate</param>
        /// <returns>List of nodes</returns>
        public static IList<ITreeItemViewModel<T>> FindNodesByPredicate<T>(IEnumerable<ITreeItemViewModel<T>> nodes, Predicate<ITreeItemViewModel<T>> predicate)
        {
            var foundNodes = new List<ITreeItemViewModel<T>>();

            if (nodes != null)
            {
                foreach (var node in nodes)
                {
                    // Pre-order: a parent is added before its descendants, and children of
                    // matching nodes are still searched.
                    if (predicate(node))
                    {
                        foundNodes.Add(node);
                    }

                    foundNodes.AddRange(FindNodesByPredicate(node.Nodes, predicate));
                }
            }

            // Returns an empty list, never null, when nodes is null or nothing matches.
            return foundNodes;
        }

        /// <summary>
        /// Find nodes by descriptor parts classID and descriptorID.
        /// </summary>
        /// <param name="nodes">Catalog nodes</param>
        /// <param name="groupIdentifier">Class ID</param>
        /// <param name="descriptorId">Descriptor ID</param>
        /// <returns>List of nodes</returns>
        public static IList<ITreeItemViewModel<T>> FindNodesByDescriptor<T>(IEnumerable<ITreeItemViewModel<T>> nodes, T groupIdentifier, string descriptorId)
        {
            return FindNodesByPredicate(
                nodes,
                n => n.TreeDescriptor.GroupIdentifier.Equals(groupIdentifier) && n.TreeDescriptor.Id == descriptorId);
        }

        /// <summary>
        /// Find nodes by descriptor part classID.
        /// </summary>
        /// <param name="nodes">Catalog nodes</param>
        /// <param name="groupIdentifier">Class ID</param>
        /// <returns>List of nodes</returns>
        public static IList<ITreeItemViewModel<T>> FindNodesByDescriptorGuid<T>(IEnumerable<ITreeItemViewModel<T>> nodes, T groupIdentifier)
        {
            return FindNodesByPredicate(
                nodes,
                n => n.TreeDescriptor.GroupIdentifier.Equals(groupIdentifier));
        }

        /// <summary>
        /// Find nodes by descriptor id
        /// </summary>
        /// <param name="nodes">Catalog nodes</param>
        /// <param name="descriptorId">Descriptor ID</param>
        /// <returns>List of nodes</returns>
        public static IList<ITreeItemViewModel<T>> FindNodesByDescriptorId<T>(IEnumerable<ITreeItemViewModel<T>> nodes, string descriptorId)
        {
            return FindNodesByPredicate(
                nodes,
                n => n.TreeDescriptor.Id == descriptorId);
        }

        /// <summary>
        /// Find parent node by descriptor
        /// </summary>
        /// <param name="nodes">nodes in tree</param>
        /// <param name="descriptor">descriptor</param>
        /// <param name="parent">parent</param>
        /// <returns>node if found</returns>
        public static ITreeItemViewModel<T> FindParentNode<T>(IEnumerable<ITreeItemViewModel<T>> nodes, string descriptor, ITreeItemViewModel<T> parent = null)
        {
            if (nodes == null)
            {
                return null;
            }

            foreach (var node in nodes)
            {
                // The first depth-first match wins.
                if (node.TreeDescriptor.GetDescriptor() == descriptor)
                {
                    // For a match at the top level this is the null default, so the caller cannot
                    // tell that case from "not found".
                    return parent;
                }

                var foundNode = FindParentNode(node.Nodes, descriptor, node);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Find node by descriptor
        /// </summary>
        /// <param name="nodes">nodes in tree</param>
        /// <param name="descriptor">descriptor</param>
        /// <returns>node if found</returns>
        public static ITreeItemViewModel<T> FindNode<T>(IEnumerable<ITreeItemViewModel<T>> nodes, string descriptor)
        {
            if (nodes == null)
            {
                return null;
            }

            foreach (var node in nodes)
            {
                if (node.TreeDescriptor.GetDescriptor() == descriptor)
                {
                    return node;
                }

                var foundNode = FindNode(node.Nodes, descriptor);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Find first selected node
        /// </summary>
        /// <param name="node">node in tree</param>
        /// <returns>node if found</returns>
        public static ITreeItemViewModel<T> GetFirstSelectedNode<T>(ITreeItemViewModel<T> node)
        {
            if (node == null)
            {
                return null;
            }

            // A selected node is returned before its children are checked, so selected descendants
            // under it are never reported.
            if (node.IsSelected)
            {
                return node;
            }

            if (node.Nodes == null || !node.Nodes.Any())
            {
                return null;
            }

            foreach (var nodeItem in node.Nodes)
            {
                var selectedItem = GetFirstSelectedNode(nodeItem);
                if (selectedItem != null)
                {
                    return selectedItem;
                }
            }

            return null;
        }

        public static ITreeItemViewModel<T> GetFirstEnabledNode<T>(IEnumerable<ITreeItemViewModel<T>> nodes)
        {
            if (nodes == null || !nodes.Any())
            {
                return null;
            }

            foreach (var node in nodes)
            {
                // Only leaves are candidates. A group's own IsEnabled is ignored and only its
                // descendants are searched.
                if (node.Nodes == null || !node.Nodes.Any())
                {
                    if (node.IsEnabled)
                    {
                        return node;
                    }
                }

                // For a disabled leaf this returns null and the loop moves to the next sibling.
                var selectedItem = GetFirstEnabledNode(node.Nodes);
                if (selectedItem != null)
                {
                    return selectedItem;
                }
            }

            return null;
        }

        public static ITreeItemViewModel<T> GetFirstEnabledGroup<T>(IEnumerable<ITreeItemViewModel<T>> nodes)
        {
            if (nodes == null || !nodes.Any())
            {
                return null;
            }

            // Only the top level is checked, with no recursion, and any node type qualifies.
            foreach (var node in nodes)
            {
                if (node.IsEnabled)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets all nodes
        /// </summary>
        /// <param name="node">master node</param>
        /// <returns>list with nodes</returns>
        public static List<ITreeItemViewModel<T>> GetAllNodes<T>(IEnumerable<ITreeItemViewModel<T>> node)
        {
            var allNodes = new List<ITreeItemViewModel<T>>();
            AddNodesRecursive(node, allNodes);
            return allNodes;
        }

        /// <summary>
        /// Add nodes recursivelly
        /// </summary>
        /// <param name="nodes">master nodes</param>
        /// <param name="allNodes">list with nodes</param>
        public static void AddNodesRecursive<T>(IEnumerable<ITreeItemViewModel<T>> nodes, List<ITreeItemViewModel<T>> allNodes)
        {
            if (nodes == null)
            {
                return;
            }

            foreach (var node in nodes)
            {
                // Pre-order, appended to whatever allNodes already holds. The list is not cleared.
                allNodes.Add(node);
                AddNodesRecursive(node.Nodes, allNodes);
            }
        }

        /// <summary>
        /// return if this is a group node
        /// </summary>
        /// <param name="item">node item</param>
        /// <returns>IsGroupNode</returns>
        public static bool IsGroupNode<T>(ITreeItemViewModel<T> item)
        {
            return item != null && item.IsGroupNode;
        }

        /// <summary>
        /// Is two items same type
        /// </summary>
        /// <param name="item1">first item to be compared</param>
        /// <param name="item2">second item to be compared</param>
        /// <returns>true when is same type</returns>
        public static bool IsItemsSameType<T>(ITreeItemViewModel<T> item1, ITreeItemViewModel<T> item2)
        {
            if (item1 != null && item2 != null)
            {
                // Compares only GroupIdentifier. Items with the same group but different Ids count
                // as the same type. Either item being null gives false.
                return item1.TreeDescriptor.GroupIdentifier.Equals(item2.TreeDescriptor.GroupIdentifier);
            }

            return false;
        }

        /// <summary>
        /// Execute some action on every node in node collection
        /// </summary>
        /// <param name="node">nodes to be processed</param>
        /// <param name="action">some action to do</param>
        public static void ForEachNode<T>(IEnumerable<ITreeItemViewModel<T>> node, Action<ITreeItemViewModel<T>> action)
        {
            if (node == null)
            {
                return;
            }

            foreach (var n in node)
            {
                // The action runs on a node before its children are read, so it may change
                // n.Nodes. It must not add to or remove from the collection currently being
                // enumerated.
                action(n);
                ForEachNode(n.Nodes, action);
            }
        }
    }
}
