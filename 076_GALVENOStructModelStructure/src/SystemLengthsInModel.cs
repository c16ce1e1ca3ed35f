/*
 * Keeps a persistent unique index from member id to the system length containing that member, so a
 * system length is entered once per member it holds. Adding, removing and clearing raise
 * CollectionChanged with the affected system lengths and mark this object modified. Enumeration
 * goes over the index values, so a system length with several members can appear once per member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel;
using SyneLin.BriviDex;
namespace GALVENO.StructModel.Structure
{
    [BriviDexIgnoreClass]
    public class SystemLengthsInModel : ElementBase, ISystemLengthsInModel
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private Perst.Index<int, ISystemLength1D> member1DInSystemIndex;

        public SystemLengthsInModel(Perst.Storage storage)
        {
            // The true argument makes keys unique, so Put returns false for an id already present.
            member1DInSystemIndex = storage.CreateIndex<int,ISystemLength1D>(true);
        }

        public bool GetSystemForMember1D(IMember1D member1D,  out ISystemLength1D systemLength)
        {
            // Get yields null for an id not in the index, which gives the false result.
            systemLength = member1DInSystemIndex.Get(member1D.Id);
            return systemLength != null;
        }

        public void AddSystemLength(ISystemLength1D systemLength)
        {
            foreach (IMember1D member1D in systemLength.Members1D)
            {
                // An id that is already indexed stops the add with ArgumentException, and no Add
                // event is raised.
                if (!member1DInSystemIndex.Put(member1D.Id, systemLength))
                {
                    throw new ArgumentException("SystemLengthsInModel.AddSystemLength - Duplicated element");
                }
            }
            Modify();
            if (CollectionChanged != null)
            {
                NotifyCollectionChangedEventArgs eventArgs =
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, systemLength);
                CollectionChanged(this, eventArgs);
            }
        }

        public void ClearAll()
        {
            // Items are collected before clearing so the Remove event can carry them; a system
            // length with several members is listed once per member.
            IList changedMembersList = new List<object>(member1DInSystemIndex.Count);
            foreach (ISystemLength1D item in member1DInSystemIndex)
            {
                changedMembersList.Add(item);
            }

            if (CollectionChanged != null)
            {
                NotifyCollectionChangedEventArgs eventArgs =
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, changedMembersList);
                CollectionChanged(this, eventArgs);
            }
            member1DInSystemIndex.Clear();
            Modify();
        }

        public void RemoveSysLengthForBeam(IModelItem member)
        {
            if (CollectionChanged != null)
            {
                // The event is raised before removal, and also when no system length is indexed
                // for the id, in which case the changed item is null.
                NotifyCollectionChangedEventArgs eventArgs =
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, member1DInSystemIndex.Get(member.Id));
                CollectionChanged(this, eventArgs);
            }

            if (member1DInSystemIndex.Get(member.Id) != null)
            {
                // Only this member's key is removed; other members of the same system length stay
                // indexed.
                member1DInSystemIndex.RemoveKey((int)member.Id);
                Modify();
            }
           
        }

        public IEnumerator GetEnumerator()
        {
            return this.member1DInSystemIndex.GetEnumerator();
        }
    }
}
