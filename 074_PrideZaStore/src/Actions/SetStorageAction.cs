/*
 * Defines Redux actions that carry a new ContainerStorageImmutable, worked out while the action is
 * built, so Storage can become the next state. Most actions pass the current storage to
 * IStructuralModelService or IMemberSpanService and keep what it returns. Others copy the storage
 * themselves and write a changed item into the copy. The span actions give the service a copy and
 * keep it only when the service returns true, otherwise keeping the current storage. Some actions
 * also keep ids or flags, read by code inside the assembly and by ToString.
 */
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using PrideZa.Public;
using PrideZa.SMemberModel;
using PrideZa.Store.Presentation;
using PrideZa.Store.Services;
using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.States;
using Redux;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using GALVENO;
using GALVENO.Common.CheckMember;
using GALVENO.UI.Services;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using SyneLin;

namespace PrideZa.Store.Actions
{
    /// <summary>
    /// Base of the storage-changing actions: subclass constructors assign Storage, and ToString
    /// gives an empty string unless a subclass overrides it.
    /// </summary>
    public abstract class SetStorageAction : IAction
    {
        /// <summary>
        /// The protected setter lets only derived actions assign the result; it stays null until a
        /// constructor assigns it.
        /// </summary>
        public ContainerStorageImmutable Storage { get; protected set; }

        public override string ToString()
        {
            return string.Empty;
        }
    }

    public class SetResultClassesAction : SetStorageAction
    {
        public SetResultClassesAction(IEnumerable<IResultClass> editedRC,
            IEnumerable<IResultClass> createdRC, List<int> deletedRC,
            ContainerStorageImmutable currentStorage, IStructuralModelService service)
        {
            // The deleted result classes arrive only as ids, and the service is also passed to
            // itself as the last argument.
            Storage = service.UpdateResultClasses(editedRC, createdRC, deletedRC, currentStorage, service);
        }
    }
    public class EditCombinationAction : SetStorageAction
    {
        public EditCombinationAction(IEnumerable<ICombiInput> editedCombi,
            ContainerStorageImmutable currentStorage, IStructuralModelService service)
        {
            // The service builds the storage holding the edited combinations from the current one.
            Storage = service.UpdateCombinationClasses(editedCombi, currentStorage, service);
        }
    }
    public sealed class SetIsConfiguredAction : SetStorageAction
    {
        internal IEnumerable<IModelItem> Items { get; }

        internal bool IsConfigured { get; }

        /// <summary>
        /// The single-item overload wraps item with AsArray and forwards to the collection
        /// constructor, so both overloads share one path.
        /// </summary>
        public SetIsConfiguredAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IModelItem item,
            bool isConfigured, ProjectLocationInfo location)
            : this(service, currentStorage, item.AsArray(), isConfigured, location)
        { }

        public SetIsConfiguredAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IEnumerable<IModelItem> items,
            bool isConfigured, ProjectLocationInfo location)
        {
            // Storage comes from the service, while the flag and items are kept on the action as
            // internal properties.
            Storage = service.SetIsConfigured(currentStorage, items, isConfigured, location);
            IsConfigured = isConfigured;
            // Items holds the caller's sequence as passed, not a copy, so a lazy sequence is
            // evaluated again each time it is read.
            Items = items;
        }
    }

    public sealed class DeleteConnectionAction : SetStorageAction
    {
        internal IEnumerable<int> ConnectionPointId { get; }

        public DeleteConnectionAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IEnumerable<IConnectionPoint> connectionPoints)
        {
            Storage = service.DeleteConnection(currentStorage, connectionPoints);
            // Select is deferred: the ids are read from connectionPoints again each time
            // ConnectionPointId is enumerated, as ToString does.
            ConnectionPointId = connectionPoints.Select(i => i.Id);
        }

        public override string ToString()
        {
            // Ids are joined with commas: points 3 and 7 give "3,7", and no points give an empty
            // string.
            return string.Join(",", ConnectionPointId);
        }
    }

    public sealed class DeleteSubstructureAction : SetStorageAction
    {
        internal IEnumerable<int> SubStructureId { get; }

        public DeleteSubstructureAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IEnumerable<ISubStructure> substructure)
        {
            Storage = service.DeleteSubStructure(currentStorage, substructure);
            // ToArray takes the ids once, at construction, unlike the deferred Select used by the
            // connection and wall deletions.
            SubStructureId = substructure.Select(s => s.Id).ToArray();
        }

        public override string ToString()
        {
            return string.Join(",", SubStructureId);
        }
    }

    public sealed class DeleteConcreteWallAction : SetStorageAction
    {
        internal IEnumerable<int> ConcreteWallId { get; }

        public DeleteConcreteWallAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IEnumerable<IConcreteWall> concreteWalls)
        {
            Storage = service.DeleteConcreteWall(currentStorage, concreteWalls);
            // As with connections, the ids stay a deferred query over concreteWalls rather than a
            // stored array.
            ConcreteWallId = concreteWalls.Select(i => i.Id);
        }

        public override string ToString()
        {
            return string.Join(",", ConcreteWallId);
        }
    }


    public sealed class SetImmutableStorageAction : SetStorageAction
    {
        /// <summary>
        /// Lets any IContainerStorage become state with no service call.
        /// </summary>
        public SetImmutableStorageAction(IContainerStorage container)
        {
            // An immutable storage is copied shallowly, any other container storage is copied
            // into a new immutable storage.
            Storage = container is ContainerStorageImmutable immutable
                ? new ContainerStorageImmutable(immutable)
                : new ContainerStorageImmutable(container);
        }
    }

    public sealed class RenameModelItemAction : SetStorageAction
    {
        /// <summary>
        /// The rename is done on a new copy of storage, into which a renamed shallow copy of item
        /// is written.
        /// </summary>
        public RenameModelItemAction(IContainerStorage storage, IModelItem item, string newName)
        {
            Storage = new ContainerStorageImmutable(storage);

            // The name is set on the copy rather than on item, which the storage passed in may
            // still refer to.
            IModelItem shallowCopy = item.CreateShallowCopy2<IModelItem>();
            // Only connection points and substructures are written back below; for any other item
            // type the new name never reaches Storage.
            shallowCopy.Name = newName;

            // save the changed instance back to the project
            if (shallowCopy is IConnectionPoint cp)
            {
                // AddWithId stores the renamed copy under the id it already had.
                Storage.GetContainer<IConnectionPoint>().AddWithId(cp, cp.Id);
            }
            else if (shallowCopy is ISubStructure st)
            {
                // Substructures are written under their own id, in the same way as connection
                // points.
                Storage.GetContainer<ISubStructure>().AddWithId(st, st.Id);
            }
        }
    }

    /// <summary>
    /// Action adding result class to substructure
    /// </summary>
    public sealed class AddResultClassToSubStructureAction : SetStorageAction
    {
        public AddResultClassToSubStructureAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass)
        {
            // The service returns the storage with resultClass added to subStructure.
            Storage = service.AddResultClassToSubStructure(currentStorage, subStructure, resultClass);
        }
    }

    /// <summary>
    /// Action to remove result class from substructure
    /// </summary>
    public sealed class RemoveResultClassFromSubStructureAction : SetStorageAction
    {
        public RemoveResultClassFromSubStructureAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass)
        {
            // The service returns the storage without resultClass on subStructure.
            Storage = service.RemoveResultClassFromSubStructure(currentStorage, subStructure, resultClass);
        }
    }

    /// <summary>
    /// Action to set result class to substructure
    /// </summary>
    /// <remarks>
    /// Previously assigned result classes are removed
    /// </remarks>
    public sealed class SetResultClassToSubStructureAction : SetStorageAction
    {
        public SetResultClassToSubStructureAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass)
        {
            // The service returns the storage that the remarks describe, with resultClass as the
            // only class on subStructure.
            Storage = service.SetResultClassToSubStructure(currentStorage, subStructure, resultClass);
        }
    }

    /// <summary>
    /// Action to result of substructure calculation
    /// </summary>
    public sealed class SetCalculationSubStructureAction : IAction
    {
        /// <summary>
        /// Unlike the SetStorageAction subclasses, this action implements IAction directly and
        /// carries no storage, only a substructure id and its result; both properties can still be
        /// set after construction.
        /// </summary>
        public int SubstructureId { get; set; }

        public SubStructureResult Result { get; set; }

        public SetCalculationSubStructureAction(int id, SubStructureResult res)
        {
            this.SubstructureId = id;
            this.Result = res;
        }
    }

    /// <summary>
    /// Common base of the span and tapering actions; its parameterless constructor leaves Storage
    /// unset, so each subclass constructor assigns it.
    /// </summary>
    public class TaperedMemberAction : SetStorageAction
    {
        public TaperedMemberAction() { }
    }

    public sealed class EditIsTaperedAction : TaperedMemberAction
    {
        private readonly IDesignMember changedDesignMember;
        private readonly bool tapered;

        public EditIsTaperedAction(IDesignMember changedDesignMember, bool tapered,
            ContainerStorageImmutable currentStorage, IMemberSpanService service)
        {
            this.changedDesignMember = changedDesignMember;
            this.tapered = tapered;

            // The service edits this copy rather than currentStorage.
            ContainerStorageImmutable newStorage = new ContainerStorageImmutable(currentStorage);

            // On true the edited copy becomes Storage; on false Storage is the currentStorage
            // instance itself and the copy is discarded.
            if (service.SetIsTaperedMember(newStorage as IContainerStorage, changedDesignMember, tapered))
            {
                this.Storage = newStorage;
            }
            else
            {
                this.Storage = currentStorage;
            }
        }

        public override string ToString()
        {
            // The null-conditional access prints an empty id when the member is null: a null
            // member with tapered true gives " True".
            return $"{this.changedDesignMember?.Id} {this.tapered}";
        }
    }

    public sealed class AddSpanAction : TaperedMemberAction
    {
        private readonly IDesignMember changedDesignMember;

        public AddSpanAction(IDesignMember changedDesignMember, ISpan span,
            ContainerStorageImmutable currentStorage, IMemberSpanService service)
        {
            this.changedDesignMember = changedDesignMember;

            // As with tapering, the service edits a copy and not currentStorage.
            ContainerStorageImmutable newStorage = new ContainerStorageImmutable(currentStorage);

            // Storage is the copy only when AddSpan returns true, otherwise currentStorage itself.
            if (service.AddSpan(newStorage as IContainerStorage, changedDesignMember, span))
            {
                this.Storage = newStorage;
            }
            else
            {
                this.Storage = currentStorage;
            }
        }

        public override string ToString()
        {
            return $"{this.changedDesignMember?.Id}";
        }
    }

    public sealed class DeleteSpanAction : TaperedMemberAction
    {
        private readonly IDesignMember changedDesignMember;

        public DeleteSpanAction(IDesignMember changedDesignMember, ISpan span,
            ContainerStorageImmutable currentStorage, IMemberSpanService service)
        {
            this.changedDesignMember = changedDesignMember;

            ContainerStorageImmutable newStorage = new ContainerStorageImmutable(currentStorage);

            // Storage is the copy only when DeleteSpan returns true, otherwise currentStorage
            // itself.
            if (service.DeleteSpan(newStorage as IContainerStorage, changedDesignMember, span))
            {
                this.Storage = newStorage;
            }
            else
            {
                this.Storage = currentStorage;
            }
        }

        public override string ToString()
        {
            return $"{this.changedDesignMember?.Id}";
        }
    }

    public sealed class EditSpanAction : TaperedMemberAction
    {
        private readonly IDesignMember designMember;

        public EditSpanAction(IDesignMember designMember, ISpan newSpan,
            ContainerStorageImmutable currentStorage)
        {
            this.designMember = designMember;
            // Unlike the other span actions, no service is called and Storage is always the new
            // copy.
            Storage = new ContainerStorageImmutable(currentStorage);

            // If the storage has no span container, newSpan is dropped and Storage is an unchanged
            // copy.
            if (Storage.TryGetContainer<ISpan>(out IContainer<ISpan> spanContainer))
            {
                // The span is written under its own id, the same write RenameModelItemAction uses
                // for renamed items.
                spanContainer.AddWithId(newSpan, newSpan.Id);
            }
        }

        public override string ToString()
        {
            return $"{this.designMember?.Id}";
        }
    }

    /// <summary>
    /// Updates load of single connection 
    /// </summary>
    public class UpdateLoadAction : SetStorageAction
    {
        public UpdateLoadAction(IStructuralModelService service,
            ContainerStorageImmutable currentStorage, IEnumerable<IModelItem> itemsToUpdate, IIdeaProject project, IConnProjectCreator conProjectCreator)
        {
            // Storage must be updated first, because the loop below reads connection points from
            // the new Storage, not from currentStorage.
            this.Storage = service.UpdateLoad(currentStorage, itemsToUpdate, project);
            // Only connection points among the updated items get their connection rebuilt; other
            // items only have their load updated.
            var connections = itemsToUpdate.OfType<IConnectionPoint>().ToList();
            // Walks every connection point in the new storage and calls
            // CreateIdeaConInConnectionPoint with update set to true for each whose id matches an
            // updated connection; updating points 2 and 5 out of points 1 to 6 gives two calls.
            Storage.ConnectionPoints.Values.ToList().ForEach((cp =>
            {
                if (connections.Exists((con) => (con.Id == cp.Id)))
                    conProjectCreator.CreateIdeaConInConnectionPoint(project, Storage, cp, true);
            }));
        }
    }
}
