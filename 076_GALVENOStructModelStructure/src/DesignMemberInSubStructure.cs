/*
 * Represents one design member within a sub-structure, together with its member data, model
 * restriction, loading geometry and connection points. DesignMember and MemberData are each
 * resolved through LazyLoadedStorageItem from a stored identifier. ReinforcedDesignMember is
 * looked up in storage by the design member identifier's Id. Connection points are kept twice, as
 * objects and as identifiers. AddPoint and RemovePoint always replace both lists together, so
 * their order matches. OnLoad rebuilds the identifier list if storage returned none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Geometry3D;

using GALVENO.DataModel;

using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
    public class DesignMemberInSubStructure : ElementBase, IDesignMemberInSubStructure
    {
        /// <summary>
        /// Connection points ordered by distance from the member's start. This list is paired with
        /// sortedConnectionsList, and both are replaced together.
        /// </summary>
        private List<IConnectionPoint> sortedConnections;

        /// <summary>
        /// Identifier form of sortedConnections, regenerated with ToIdentifierList after every
        /// change to the point list.
        /// </summary>
        private List<ItemInContainerId> sortedConnectionsList;

        private GALVENO.Common.CheckMember.IDesignMember designMember;
        /// <summary>
        /// Identifier kept alongside designMember for LazyLoadedStorageItem. Its Id is also the key
        /// for finding the reinforced design member.
        /// </summary>
        private ItemInContainerId designMemberIdentifier;

        private bool isRigidSupportMember;

        private IMemberData memberData;
        private ItemInContainerId memberDataIdentifier;

        public DesignMemberInSubStructure()
        {
            this.sortedConnections = new List<IConnectionPoint>();
            this.sortedConnectionsList = new List<ItemInContainerId>();
        }

        public override string Name
        {
            // With no own name set, the design member's name is shown instead. The result is null
            // when DesignMember is also null.
            get => string.IsNullOrEmpty(base.Name) ? this.DesignMember?.Name : base.Name;
            set
            {
                base.Name = value;
            }
        }

        public GALVENO.Common.CheckMember.IDesignMember DesignMember
        {
            get
            {
                return LazyLoadedStorageItem<GALVENO.Common.CheckMember.IDesignMember>.GetValue(this, designMemberIdentifier, ref designMember);
            }

            set
            {
                LazyLoadedStorageItem<GALVENO.Common.CheckMember.IDesignMember>.SetValue(this, ref designMemberIdentifier, ref designMember, value);
            }
        }

        public IMemberData MemberData
        {
            get
            {
                return LazyLoadedStorageItem<IMemberData>.GetValue(this, memberDataIdentifier, ref memberData);
            }

            set
            {
                LazyLoadedStorageItem<IMemberData>.SetValue(this, ref memberDataIdentifier, ref memberData, value);
            }
        }

        /// <summary>Gets the reinforcement design member that references this member</summary>
        public IReinforcedDesignMember ReinforcedDesignMember
        {
            get
            {
                IContainerStorage storage = this.StorageProvider?.GetStorage();
                // Yields null when there is no storage provider, no IReinforcedDesignMember
                // container, or no entry keyed by designMemberIdentifier.Id.
                return storage != null && storage.TryGetContainer(out IContainer<IReinforcedDesignMember> reinforcedDesignMemberList) && reinforcedDesignMemberList.TryGetValue(designMemberIdentifier.Id, out var reinforcedDesignMember)
                    ? reinforcedDesignMember
                    : null;
            }
        }

        public BeamModelRestriction ModelType { get; set; }

        /// <summary>
        /// A new LazyLoadedStorageList is built over the current identifier and object lists on
        /// every read.
        /// </summary>
        public IReadOnlyCollection<IConnectionPoint> SortedConnections => new LazyLoadedStorageList<IConnectionPoint>(this, sortedConnectionsList, sortedConnections);

        public GALVENO.Geometry3D.IPolyLine3D LoadingGeometry { get; set; }

        public void RemovePoint(IConnectionPoint connectionPoint)
        {
            // Matching is by Id, so a different instance with the same Id removes the stored one.
            // A point that is not present leaves both lists untouched.
            var existingConnection = this.sortedConnections.FirstOrDefault(c => c.Id == connectionPoint.Id);
            if (existingConnection != null)
            {
                // Copies the list before removing, so the previous list object keeps its contents.
                this.sortedConnections = new List<IConnectionPoint>(this.sortedConnections);
                this.sortedConnections.Remove(existingConnection);
                this.sortedConnectionsList = LazyLoadedStorageList<IConnectionPoint>.ToIdentifierList(this.sortedConnections);
            }
        }

        public void AddPoint(IConnectionPoint connectionPoint)
        {
            // Reads the current points through both lists and copies them into a new list before
            // inserting.
            LazyLoadedStorageList<IConnectionPoint> currentList = new LazyLoadedStorageList<IConnectionPoint>(this, sortedConnectionsList, sortedConnections);
            List<IConnectionPoint> list = new List<IConnectionPoint>(currentList.Count);
            foreach (var item in currentList)
            {
                list.Add(item);
            }

            // No duplicate check is made, so adding the same Id twice keeps both entries.
            list.Add(connectionPoint);

            // The comparer constructor throws when DesignMember has no members. Distances within
            // 1e-10 compare equal; for example, with the start at the origin and nodes at
            // distances 3 and 1, the order becomes 1 then 3.
            IComparer<IConnectionPoint> comparer = new RelativePositionComparer(this.DesignMember);        //estimates distance ONLY to the start point of the member's FIRST line segment element -> precondition: members are already sorted

            // List.Sort is not stable, so points at equal distance may change their relative
            // order.
            list.Sort(comparer);

            // The new list and its identifiers are assigned together so that the identifier order
            // follows the sorted order.
            this.sortedConnections = list;
            this.sortedConnectionsList = LazyLoadedStorageList<IConnectionPoint>.ToIdentifierList(this.sortedConnections);
        }

        /// <summary>
        /// <para>Represents the type of ConnectedMember</para> 
        /// </summary>
        public ConnectedMemberType Type { get; set; }

        public bool IsRigidSupportMember { get => this.isRigidSupportMember; set => this.isRigidSupportMember = value; }

        public override void OnLoad()
        {
            base.OnLoad();
            if (this.sortedConnectionsList == null)
            {
                // For cases when `ItemInContainerId` class does not exist in the storage's container
                // Eg. When the model is moved to another storage owner but doesn't include container for `ItemInContainerId` dependency
                this.sortedConnectionsList = LazyLoadedStorageList<IConnectionPoint>.ToIdentifierList(this.sortedConnections);
            }
        }
    }
}
