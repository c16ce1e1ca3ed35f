/*
 * Keeps a record of model item additions, changes and deletions and tells subscribers about each
 * one, and builds integer-keyed lookup indexes over design members, check members and construction
 * stages. The proxy fetches or creates one shared StructuralModelChanges, stored under
 * "ModelChanges" in the container storage's named instance map, on first use. Each notification is
 * stored there first and then raised as ModelItemsChanged and, at most, one category event chosen
 * by the record's ContainerId. The index factory picks a builder by index name and fills a
 * ModelItemIndex that is backed by the Perst storage when one can be reached.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using SyneLin.StructModel.Libraries.ConstructionStage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel
{
    internal class StructModelChangesProxy : IStructuralModelChanges, IModelChanges
    {
    
        /// <summary>
        /// These type GUIDs are compared with ChangedItemRecord.ContainerId in NotifyObservers to
        /// decide which category event a change also raises.
        /// </summary>
        internal static readonly Guid LoadGroupId = typeof(GALVENO.StructModel.Loading.ILoadGroup).GUID;

        internal static readonly Guid LoadCombiId = typeof(GALVENO.StructModel.Loading.ICombiInput).GUID;

        internal static readonly Guid ResultClassId = typeof(GALVENO.StructModel.Loading.IResultClass).GUID;

        internal static readonly Guid LoadCaseId = typeof(GALVENO.StructModel.Loading.ILoadCase).GUID;

        private IContainerStorage contStorage;

        private Perst.Storage storage;

        /// <summary>
        /// Built once, on the first read of ModelChanges, so the named instance map is not touched
        /// until a change is recorded or queried.
        /// </summary>
        private System.Lazy<StructuralModelChanges> modelChanges;

        internal StructModelChangesProxy(IContainerStorage contStorage, Perst.Storage storage)
        {
            this.contStorage = contStorage;
            this.storage = storage;
            this.modelChanges = new System.Lazy<StructuralModelChanges>(() =>
                {
                    // Reusing the registered instance means a later proxy over the same container
                    // storage shares the same change record; if the stored object is of another
                    // type, "as" yields null.
                    if (this.contStorage.NamedInstanceMapTryGetValue("ModelChanges", out object obj))
                    {
                        return obj as StructuralModelChanges;
                    }
                    else
                    {
                        // The new record is registered under the same name so the next lookup
                        // finds it instead of creating a second one.
                        StructuralModelChanges mc = new StructuralModelChanges(this.storage);
                        this.contStorage.NamedInstanceMap.Add("ModelChanges", mc);
                        return mc;
                    }
                });

        }
        public event ModelChangeDelegate ModelItemsChanged;
        /// <summary>
        /// called when result class is changed
        /// </summary>
        public event ModelChangeDelegate ResultClassChanged;
        /// <summary>
        /// called when load combination is changed
        /// </summary>
        public event ModelChangeDelegate LoadCombinationChanged;
        /// <summary>
        /// called when load group is changed
        /// </summary>
        public event ModelChangeDelegate LoadGroupChanged;
        /// <summary>
        /// called when load case is changed
        /// </summary>
        public event ModelChangeDelegate LoadCaseChanged;

        /// <summary>
        /// called when user defined action is changed
        /// </summary>
        public event ModelChangeDelegate UserDefinedForcesChanged;

        protected StructuralModelChanges ModelChanges
        {
            get
            {
                if (this.modelChanges == null)
                {
                    return null;
                }

                return this.modelChanges.Value;
            }
        }
       
        public bool IsGeometryChanged()
        {
            return this.ModelChanges.IsGeometryChanged();
        }

        #region IStructuralModelChanges Members

        /// <inheritdoc/>
        public void NotifyItemAdd(IModelItem item)
        {
            // The change is stored before observers run, and the category of the event is taken
            // from the new record's ContainerId.
            this.ModelChanges.NotifyItemAdd(item);
            ChangedItemRecord changeRecord = new ChangedItemRecord(item, ModelItemChangeFlags.Add);
            this.NotifyObservers(changeRecord);
        }

        /// <inheritdoc/>
        public void NotifyItemChange(IModelItem item)
        {
            this.ModelChanges.NotifyItemChange(item);
            ChangedItemRecord changeRecord = new ChangedItemRecord(item, ModelItemChangeFlags.Change);
            this.NotifyObservers(changeRecord);
        }

        /// <inheritdoc/>
        public void NotifyItemDelete(GALVENO.DataModel.IModelItem item)
        {
            this.ModelChanges.NotifyItemDelete(item);
            ChangedItemRecord changeRecord = new ChangedItemRecord(item, ModelItemChangeFlags.Delete);
            this.NotifyObservers(changeRecord);
        }

        /// <inheritdoc/>
        public IEnumerable<IChangedItemRecord> ChangedItems => this.ModelChanges.ChangedItems;

        /// <summary>
        /// Only the stored change record is reset; no event is raised.
        /// </summary>
        public void Clear()
        {
            this.ModelChanges.Clear();
        }

        #endregion

        /// <summary>
        /// Every subscriber list gets its own new one-element array holding the same record.
        /// </summary>
        protected void NotifyObservers(ChangedItemRecord changeRecord)
        {
            if (this.ModelItemsChanged != null)
            {
                this.ModelItemsChanged(new ChangedItemRecord[] { changeRecord });
            }
            // The else-if chain raises at most one category event per record, after the general
            // ModelItemsChanged.
            if(changeRecord.ContainerId == ResultClassId)
            {
                if (this.ResultClassChanged != null)
                {
                    this.ResultClassChanged(new ChangedItemRecord[] { changeRecord });
                }
            }
            else if (changeRecord.ContainerId == LoadCombiId)
            {
                if (this.LoadCombinationChanged != null)
                {
                    this.LoadCombinationChanged(new ChangedItemRecord[] { changeRecord });
                }
            }
            else if (changeRecord.ContainerId == LoadGroupId)
            {
                if (this.LoadGroupChanged != null)
                {
                    this.LoadGroupChanged(new ChangedItemRecord[] { changeRecord });
                }
            }
            else if(changeRecord.ContainerId == LoadCaseId && this.UserDefinedForcesChanged != null)
            {
                this.UserDefinedForcesChanged(new ChangedItemRecord[] { changeRecord });
            }
            else if (changeRecord.ContainerId == LoadCaseId)
            {
                if (this.LoadCaseChanged != null)
                {
                    this.LoadCaseChanged(new ChangedItemRecord[] { changeRecord });
                }
            }
        }
    }

    public class StructModelIndexFactory : IModelIndexesFactory
    {
        private IContainerStorage contStorage;

        public StructModelIndexFactory(IContainerStorage contStorage)
        {
            this.contStorage = contStorage;
        }
       
        protected IContainerStorage ContainerStorage
        {
            get
            {
                return this.contStorage;
            }
            private set
            {
                this.contStorage = value;
            }
        }

        /// <summary>
        /// Only the three names below are accepted; any other name, including a differently cased
        /// one, throws ArgumentException.
        /// </summary>
        public IModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> CreateIndex(string indexName)
        {
            switch (indexName)
            {
                case "DesignMemCheckMem1D":
                    return this.CreateDesignMemCheckMem1DIndex();
                case "Member1DDesignMem":
                    return this.CreateMember1DDesignMemIndex();
                case "ConstructionStageStructuralElements":
                    return this.CreateConstructionStageStructuralElementsIndex();
                default:
                    throw new System.ArgumentException("Not supported type of index");
            }
        }                  

        private IModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> CreateDesignMemCheckMem1DIndex()
        {
            // Maps each design member's id to the check member whose group contains it; group
            // members that are not design members are skipped.
            ModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> retVal = this.Create<GALVENO.Common.CheckMember.IDesignMember, ICheckMember>(contStorage);
            GALVENO.DataModel.IContainer<ICheckMember> container;
            if (this.ContainerStorage.TryGetContainer<ICheckMember>(out container))
            {
                foreach (var item in container)
                {
                    // Each check member is read as a design group, since its members come from
                    // GroupMembers.
                    IDesignGroup designGroup = item as IDesignGroup;
                    foreach (IModelItem mem in designGroup.GroupMembers)
                    {
                        if (mem is GALVENO.Common.CheckMember.IDesignMember)
                        {
                            retVal.Set(mem.Id, new SingleItemIndexRecord<int, IModelItem>(mem.Id, item));
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// The index is backed by the Perst storage only when the container storage is the concrete
        /// ContainerStorage; otherwise it is given a null storage. The two type arguments are
        /// passed on to the index as its item types.
        /// </summary>
        private ModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> Create<T1, T2>(IContainerStorage contStorage)
        {
            ContainerStorage containerStorage = this.ContainerStorage as ContainerStorage;
            if (containerStorage != null)
            {
                    return new ModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>>(containerStorage.Storage, typeof(T1), typeof(T2));
            }
            return new ModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>>(null, typeof(T1), typeof(T2));
        }
       

        private IModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> CreateMember1DDesignMemIndex()
        {
            // Maps each member's id to the design member that lists it in Members.
            ModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> retVal = this.Create<GALVENO.Common.CheckMember.IDesignMember, ICheckMember>(contStorage);
            GALVENO.DataModel.IContainer<GALVENO.Common.CheckMember.IDesignMember> container;
            if (this.ContainerStorage.TryGetContainer<GALVENO.Common.CheckMember.IDesignMember>(out container))
            {
                foreach (var item in container)
                {
                    foreach (IModelItem mem in item.Members)
                    {
                        retVal.Set(mem.Id, new SingleItemIndexRecord<int, IModelItem>(mem.Id, item));
                    }
                }
            }

            return retVal;
            
        }

        

        /// <summary>
        /// Builds, for each construction stage id, the full list of structural elements present at
        /// that stage, counting every earlier stage's additions and removals.
        /// </summary>
        private IModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> CreateConstructionStageStructuralElementsIndex()
        {
            var retVal = this.Create<IConstructionStage, IModelItem>(contStorage);
            if (this.ContainerStorage.IsContainer<IConstructionStage>())
            {
                var list = new List<IModelItem>();
                // Stages are walked in ascending Time so that the running list carries earlier
                // stages' changes forward. For example, if stage t=1 adds A and B and stage t=2
                // adds C and removes A, stage 1 maps to [A, B] and stage 2 maps to [B, C].
                foreach (IConstructionStage cs in this.ContainerStorage.GetContainer<IConstructionStage>().GetElements().Values.OrderBy(st => st.Time))
                {
                    list.AddRange(cs.StructuralElements.AddedItems);
                    foreach (var item in cs.StructuralElements.RemovedItems)
                    {
                        // List.Remove drops only the first equal entry and does nothing when the
                        // item is not present.
                        list.Remove(item);
                    }

                    // ToList stores a copy, because the running list keeps changing as later
                    // stages are processed.
                    retVal.Set(cs.Id, new MultipleItemIndexRecord<int, IModelItem>(cs.Id, list.ToList()));
                }
            }
           
            return retVal;
           
        }
      

    }


}
