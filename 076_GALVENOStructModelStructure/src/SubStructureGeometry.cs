/*
 * Holds a substructure's geometry as four collections: connection points, real members, supports
 * and theoretical members. Each collection is a value list with a parallel list of
 * ItemInContainerId. Reads, adds and lookups go through a LazyLoadedStorageList wrapper built on
 * the spot over the pair, while removals edit both raw lists side by side, so each pair must stay
 * index-aligned. Setters replace a value list and rebuild its identifier list from it.
 * CreateLazyClone copies another geometry either by reading its public collections or, when it is
 * this class, by copying its private lists and storage identity directly.
 */
using System;
using System.Collections.Generic;

using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using System.Linq;

namespace GALVENO.StructModel.Structure
{
    public class SubStructureGeometry : ElementBase, ISubStructureGeometry
	{
         /// <summary>
         /// Each value list and the identifier list after it are parallel: entry i of one belongs
         /// with entry i of the other, and RemoveItemById depends on that.
         /// </summary>
         private IList<IConnectionPoint> connectionPoints;
        private List<ItemInContainerId> connectionPointsList;

        private IList<IDesignMemberInSubStructure> realMembers;
        private List<ItemInContainerId> realMembersList;

        private IList<IStructurePointSupportNode> supports;
        private List<ItemInContainerId> supportsList;

        private IList<IDesignMemberInSubStructure> theoreticalMembers;
        private List<ItemInContainerId> theoreticalMembersList;
		
        /// <summary>
        /// One logger is shared by all instances.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("structure.substructuregeometry");

		/// <summary>
		/// All eight lists start empty, so wrappers and removals never receive a null list from a
		/// default-built instance.
		/// </summary>
		public SubStructureGeometry()
        {
            ideaLogger.LogDebug("Constructor");
            this.connectionPoints = new List<IConnectionPoint>();
            this.connectionPointsList = new List<ItemInContainerId>();

            this.realMembers = new List<IDesignMemberInSubStructure>();
            this.realMembersList = new List<ItemInContainerId>();

            this.supports = new List<IStructurePointSupportNode>();
            this.supportsList = new List<ItemInContainerId>();

            this.theoreticalMembers = new List<IDesignMemberInSubStructure>();
            this.theoreticalMembersList = new List<ItemInContainerId>();

        }

        /// <summary>
        /// Copies through the public setters, so each identifier list is rebuilt from the copied
        /// values instead of being taken from the source. The source must implement IModelItem, or
        /// reading its Id fails.
        /// </summary>
        public SubStructureGeometry(ISubStructureGeometry source)
        {
            this.ConnectionPoints = source.ConnectionPoints.ToList();
            this.RealMembers = source.RealMembers.ToList();
            this.TheoreticalMembers = source.TheoreticalMembers.ToList();
            this.Supports = source.Supports.ToList();
            this.Id = (source as IModelItem).Id;
            ideaLogger.LogDebug($"Constructor source {this.Id}");
        }

        /// <summary>
        /// Accepts any ISubStructureGeometry; only a SubStructureGeometry takes the direct
        /// field-copy path below.
        /// </summary>
        public static ISubStructureGeometry CreateLazyClone(ISubStructureGeometry source)
        {
            SubStructureGeometry sourceProcessed = source as SubStructureGeometry;
            if (sourceProcessed == null)
            {
                // Other implementations are copied by reading their public collections through the
                // copy constructor.
                return new SubStructureGeometry(source);
            }

            SubStructureGeometry clone = new SubStructureGeometry();
            // The private lists are copied without going through the public getters. CopyValues
            // makes new lists holding the same item objects, and CopyIdentifiers makes new lists
            // of copied identifiers, so the clone's lists can change without touching the
            // source's.
            clone.connectionPoints = CopyValues(sourceProcessed.connectionPoints);
            clone.connectionPointsList = CopyIdentifiers(sourceProcessed.connectionPointsList);
            clone.realMembers = CopyValues(sourceProcessed.realMembers);
            clone.realMembersList = CopyIdentifiers(sourceProcessed.realMembersList);
            clone.supports = CopyValues(sourceProcessed.supports);
            clone.supportsList = CopyIdentifiers(sourceProcessed.supportsList);
            clone.theoreticalMembers = CopyValues(sourceProcessed.theoreticalMembers);
            clone.theoreticalMembersList = CopyIdentifiers(sourceProcessed.theoreticalMembersList);
            // The clone keeps the source's Id.
            clone.Id = ((IModelItem)source).Id;

            // Storage is attached only when the source has both a provider and an identifier, and
            // the clone receives its own copy of that identifier.
            if (sourceProcessed.StorageProvider != null && sourceProcessed.StorageIdentifier != null)
            {
                clone.Initialize(sourceProcessed.StorageProvider, new ItemInContainerId(sourceProcessed.StorageIdentifier));
            }

            ideaLogger.LogDebug($"CreateLazyClone source {clone.Id}");
            return clone;
        }

        public IList<IConnectionPoint> ConnectionPoints
        {
            get
            {
                // A fresh wrapper is built on each read over the stored value list and identifier
                // list.
                return new LazyLoadedStorageList<IConnectionPoint>(this, this.connectionPointsList, this.connectionPoints);
            }
            set
            {
                this.connectionPoints = value;
                // The identifier list is rebuilt from the new values so the pair stays aligned.
                this.connectionPointsList = LazyLoadedStorageList<IConnectionPoint>.ToIdentifierList(value);
            }
        }

        public IList<IDesignMemberInSubStructure> RealMembers
        {
            get
            {
                return new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.realMembersList, this.realMembers);
            }
            set
            {
                this.realMembers = value;
                this.realMembersList = LazyLoadedStorageList<IDesignMemberInSubStructure>.ToIdentifierList(value);
            }
        }

        public IList<IStructurePointSupportNode> Supports
        {
            get
            {
                return new LazyLoadedStorageList<IStructurePointSupportNode>(this, this.supportsList, this.supports);
            }
            set
            {
                this.supports = value;
                this.supportsList = LazyLoadedStorageList<IStructurePointSupportNode>.ToIdentifierList(value);
            }
        }

        public IList<IDesignMemberInSubStructure> TheoreticalMembers
        {
            get
            {
                return new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.theoreticalMembersList, this.theoreticalMembers);
            }
            set
            {
                this.theoreticalMembers = value;
                this.theoreticalMembersList = LazyLoadedStorageList<IDesignMemberInSubStructure>.ToIdentifierList(value);
            }
        }

        public void AddConnectionPoint(IConnectionPoint connectionPoint)
        {
            // The temporary wrapper over both stored lists is the only handle used: the item is
            // added through it and the wrapper is then dropped.
            LazyLoadedStorageList<IConnectionPoint> tmpList = new LazyLoadedStorageList<IConnectionPoint>(this, this.connectionPointsList, this.connectionPoints);
            tmpList.Add(connectionPoint);
        }

        public void AddRealMember(IDesignMemberInSubStructure mem)
        {
            LazyLoadedStorageList<IDesignMemberInSubStructure> tmpList = new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.realMembersList, this.realMembers);
            tmpList.Add(mem);
        }

        public void AddSupport(IStructurePointSupportNode support)
        {
            LazyLoadedStorageList<IStructurePointSupportNode> tmpList = new LazyLoadedStorageList<IStructurePointSupportNode>(this, this.supportsList, this.supports);
            tmpList.Add(support);
        }

        public void AddTheoreticalMember(IDesignMemberInSubStructure mem)
        {
            LazyLoadedStorageList<IDesignMemberInSubStructure> tmpList = new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.theoreticalMembersList, this.theoreticalMembers);
            tmpList.Add(mem);
        }

        public IConnectionPoint GetConnectionPoint(int id)
        {
            // Returns null when no item has the id, because the out value is then the default.
            TryGetConnectionPoint(id, out IConnectionPoint connectionPoint);
            return connectionPoint;
        }

        public IDesignMemberInSubStructure GetRealMember(int id)
        {
            TryGetRealMember(id, out IDesignMemberInSubStructure mem);
            return mem;
        }

        public IStructurePointSupportNode GetSupport(int id)
        {
            TryGetSupport(id, out IStructurePointSupportNode support);
            return support;
        }

        public IDesignMemberInSubStructure GetTheoreticalMember(int id)
        {
            TryGetTheoreticalMember(id, out IDesignMemberInSubStructure mem);
            return mem;
        }

        public void RemoveConnectionPoint(int id)
        {
            // Unlike adds and lookups, removal works on the raw lists with no wrapper.
            RemoveItemById<IConnectionPoint>(id, this.connectionPoints, this.connectionPointsList);
        }

        public void RemoveRealMember(int id)
        {
            RemoveItemById<IDesignMemberInSubStructure>(id, this.realMembers, this.realMembersList);
        }

        public void RemoveSupport(int id)
        {
            RemoveItemById<IStructurePointSupportNode>(id, this.supports, this.supportsList);
        }

        public void RemoveTheoreticalMember(int id)
        {
            RemoveItemById<IDesignMemberInSubStructure>(id, this.theoreticalMembers, this.theoreticalMembersList);
        }

        public bool TryGetConnectionPoint(int id, out IConnectionPoint connectionPoint)
        {
            var tmpList = new LazyLoadedStorageList<IConnectionPoint>(this, this.connectionPointsList, this.connectionPoints);
            return TryGetItem(id, tmpList, out connectionPoint);
        }

        public bool TryGetRealMember(int id, out IDesignMemberInSubStructure mem)
        {
            var tmpList = new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.realMembersList, this.realMembers);
            return TryGetItem(id, tmpList, out mem);
        }

        public bool TryGetSupport(int id, out IStructurePointSupportNode support)
        {
            var tmpList = new LazyLoadedStorageList<IStructurePointSupportNode>(this, this.supportsList, this.supports);
            return TryGetItem(id, tmpList, out support);
        }

        public bool TryGetTheoreticalMember(int id, out IDesignMemberInSubStructure mem)
        {
            var tmpList = new LazyLoadedStorageList<IDesignMemberInSubStructure>(this, this.theoreticalMembersList, this.theoreticalMembers);
            return TryGetItem(id, tmpList, out mem);
        }

        private static List<T> CopyValues<T>(IList<T> source)
        {
            // A null source gives an empty list, so a clone never holds a null list.
            return source != null ? new List<T>(source) : new List<T>();
        }

        private static List<ItemInContainerId> CopyIdentifiers(List<ItemInContainerId> source)
        {
            if (source == null)
            {
                return new List<ItemInContainerId>();
            }

            var copy = new List<ItemInContainerId>(source.Count);
            foreach (ItemInContainerId identifier in source)
            {
                // Null entries stay null; every other entry is copied through the
                // ItemInContainerId copy constructor.
                copy.Add(identifier == null ? null : new ItemInContainerId(identifier));
            }

            return copy;
        }

        private static void RemoveItemById<T>(int id, IList<T> items, IList<ItemInContainerId> itemsList)
            where T : IModelItem
        {
            // Scans from the end and stops at the first hit. With ids [3, 5, 3], removing 3 drops
            // index 2 and keeps index 0. An id that is not found changes nothing. The same index
            // is removed from the identifier list, which is why the two lists must stay aligned.
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i].Id == id)
                {
                    items.RemoveAt(i);
                    itemsList.RemoveAt(i);
                    return;
                }
            }
        }

        private static bool TryGetItem<T>(int id, LazyLoadedStorageList<T> tempList, out T item)
            where T : class, IModelItem
        {
            // Returns the first match in wrapper order. The class constraint lets a null result
            // stand for not found.
            item = tempList.FirstOrDefault(i => i.Id == id);
            return item != null;
		}
	}
}
