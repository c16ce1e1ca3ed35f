/*
 * Defines Redux actions that carry changes to the structural model storage into the store. BIM
 * import and synchronization actions are built by async factory methods. Each factory awaits the
 * BIM service first and passes its result to the BimAction constructor, which checks it, saves the
 * project and refreshes the temporary library file. Most other actions derive from
 * SetStorageAction and compute a new ContainerStorageImmutable in their constructors. They do this
 * either through IStructuralModelService or by building a new storage from the given one and
 * writing cloned or shallow-copied items back under their original Ids. Design-member, span and
 * cross-section updates share GetCrossSectionToUpdate, so they follow the same copying rules.
 */
using SyneLin;
using SyneLin.OpenModel.Message;
using PrideZa.Store.Helpers;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.Store.Actions
{
    /// <summary>
    /// Base action for BIM results. Validity depends only on whether the result carries a storage,
    /// and all side effects happen in the constructor.
    /// </summary>
    public class BimAction : Redux.IAction
    {
        public BimAction(BimImportResult bimImportResult, IProjectService projectService, IIdeaProject project, bool isCad)
        {
            IsCad = isCad;
            // A null result and a result without storage both count as invalid. With a null result
            // the validation message is null as well.
            if (bimImportResult?.Storage is null)
            {
                IsValid = false;
                ValidationMessage = bimImportResult?.ValidateMessage;
            }
            else
            {
                IsValid = true;
                Storage = bimImportResult.Storage;
                Messages = bimImportResult.Messages;
                // The project is saved before the temporary library file is updated from it. Both
                // happen only for a valid result, so constructing a valid action already acts on
                // the project through these services.
                project.Save();
                projectService.UpdateTempLibEntReposFile(project);
            }

            IsCad = isCad;
        }

        public bool IsValid { get; }

        public string ValidationMessage { get; set; }
        public bool IsCad { get; set; }
        /// <summary>
        /// Set only from a result whose storage is present, so it is null whenever IsValid is
        /// false.
        /// </summary>
        public ContainerStorageImmutable Storage { get; }

        public OpenMessages Messages { get; }

        /// <summary>
        /// Returns an empty string here; SynchronizeAction overrides it with the synchronized item
        /// Ids.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }

    public class ImportAction : BimAction
    {
        protected ImportAction(IProjectService projectService, IIdeaProject project, BimImportResult bimImportResult, bool isCad)
            : base(bimImportResult, projectService, project, isCad)
        {
            ImportedItems = bimImportResult.ImportedItems;
        }

        /// <summary>
        /// Awaits the import of the selected items, then builds the action with the CAD flag taken
        /// from the service itself.
        /// </summary>
        public static async Task<ImportAction> CreateAsync(IBimService bimService, IProjectService projectService, IIdeaProject project, SelectedItemType type, bool bulkSelection)
        {
            var result = await bimService.ImportAsync(project, type, bulkSelection);
            return new ImportAction(projectService, project, result, bimService.IsCad());
        }

        public static async Task<ImportAction> CreateFromFile(IBimService bimService, IProjectService projectService, IIdeaProject project, string filePath, ImportType type)
        {
            // The CAD flag is asked of the service only for IFC imports; every other import type
            // starts from false.
            var isCad = type == ImportType.Ifc ? bimService.IsCad() : false;

            var result = await bimService.ImportFromFileAsync(project, filePath, type);
            // Both conditions must hold. For example, an IFC import on a CAD service whose result
            // has ImportedAsCad false gives IsCad false.
            return new ImportAction(projectService, project, result, isCad && result.ImportedAsCad);
        }

        public ImmutableList<SelectedItem> ImportedItems { get; }


    }

    public class SynchronizeAction : BimAction
    {
        /// <summary>
        /// Text returned by ToString, fixed at construction from the synchronized items.
        /// </summary>
        private readonly string _string;

        public static async Task<SynchronizeAction> CreateAsync(
            IBimService service, 
            IProjectService projectService,
            IIdeaProject project, 
            IEnumerable<SelectedItem> items)
        {
            // Awaits synchronization of the given items, then builds the action with the CAD flag
            // from the service.
            var result = await service.SynchronizeAsync(project, items);
            return new SynchronizeAction(result, projectService, project, items, service.IsCad());
        }

        protected SynchronizeAction(BimImportResult bimImportResult, IProjectService projectService, 
            IIdeaProject project, IEnumerable<SelectedItem> items, bool isCad)
            : base(bimImportResult, projectService, project, isCad)
        {
            _string = CreateString(items);
        }

        private static string CreateString(IEnumerable<SelectedItem> items)
        {
            // A null sequence is written as "all"; otherwise the item Ids are joined with commas,
            // so items with Ids 3 and 7 give "3,7".
            return items != null ? string.Join(",", items.Select(i => i.Id)) : "all";
        }

        public override string ToString()
        {
            return _string;
        }
    }

    public sealed class AddConcreteWallAction : SetStorageAction
    {
        public AddConcreteWallAction(IStructuralModelService structModelService, 
            ContainerStorageImmutable currentStorage, 
            IList<GALVENO.StructModel.Structure.IMember2D> members2D, SyneLin.IIdeaProject project)
        {
            // Storage becomes whatever the service returns after adding walls for the given 2D
            // members.
            Storage = structModelService.AddConcreteWall(
                currentStorage, 
                members2D,
                project);
        }
    }

    /// <summary>
    /// Carries only the modified wall; this action computes no storage.
    /// </summary>
    public class ConcreteWallModifiedAction : Redux.IAction
    {
        public ConcreteWallModifiedAction(GALVENO.StructModel.Structure.IConcreteWall item)
        {
            Item = item;
        }

        public GALVENO.StructModel.Structure.IConcreteWall Item { get; }
    }

    public sealed class ConnectionChangedAction : Redux.IAction
    {
		public ConnectionChangedAction(GALVENO.StructModel.Structure.IConnectionPoint connection)
		{
			// Wraps the single connection in a one-item list and leaves ConDesignGroup null.
			ChangedConnections = new List<GALVENO.StructModel.Structure.IConnectionPoint>() { connection };
		}

		public ConnectionChangedAction(IEnumerable<GALVENO.StructModel.Structure.IConnectionPoint> changedConnections, ConGroupState modifiedGroup = null)
        {
            // The sequence is copied into a new list, so later changes to the caller's collection
            // do not show here; a null sequence makes the List constructor throw.
            ChangedConnections = new List<GALVENO.StructModel.Structure.IConnectionPoint>(changedConnections);
            ConDesignGroup = modifiedGroup;
        }

        public List<GALVENO.StructModel.Structure.IConnectionPoint> ChangedConnections { get; set; }

        /// <summary>
        /// If the input has all created group of ConnectionPoints, then it will be stored in this property. E.g. based on hint
        /// </summary>
        public ConGroupState ConDesignGroup { get; set; }
    }

    public sealed class SetResultClassToConnectionPointAction : SetStorageAction
    {
        public SetResultClassToConnectionPointAction(
            IStructuralModelService service,
            ContainerStorageImmutable currentStorage,
            GALVENO.StructModel.Structure.IConnectionPoint connectionPoint,
            GALVENO.StructModel.Loading.IResultClass resultClass)
        {
            // Delegates entirely to the service, which returns the storage with the result class
            // set on the connection point.
            Storage = service.SetResultClassToConnectionPointAction(currentStorage, connectionPoint, resultClass);
        }
    }

    public sealed class ResetItemsAction : SetStorageAction
    {
        public ResetItemsAction(
            IStructuralModelService service,
            GALVENO.StructModel.IStructuralModel currentStructModel,
            IEnumerable<GALVENO.DataModel.IModelItem> items,
            IIdeaProject project, IConnProjectCreator conProjectCreator )
        {
            // The reset starts from the current structural model rather than from a storage.
            Storage = service.ResetItems(
                currentStructModel,
                items,
                project);

            // Only items that are connection points are reported. OfType is lazy, so each
            // enumeration of ChangedConnections filters the items sequence again.
            ChangedConnections = items.OfType<GALVENO.StructModel.Structure.IConnectionPoint>();
        }

        public IEnumerable<GALVENO.StructModel.Structure.IConnectionPoint> ChangedConnections { get; set; }
    }

    public sealed class CreateConDesignGroupAction : SetStorageAction
    {
        /// <summary>
        /// Created group
        /// </summary>
        public GALVENO.StructModel.Structure.IConDesignGroup NewConDesignGroup { get; private set; }

        /// <summary>
        /// True if the action was handled. It means that the group was created or not possible to create to avoid redundant calls.
        /// </summary>
        public bool IsHandled { get; set; } = false;

        /// <summary>
        ///  True if group can be created, false means there is an invalid definition in connections e.g. TypologyIssue or ConnectionTypeIssue
        /// </summary>
        public bool CanGroupBeCreated { get; set; }


        public CreateConDesignGroupAction(IStructuralModelService service, 
            IConGroupValidationService validationService,
            ContainerStorageImmutable currentStorage,
            IEnumerable<GALVENO.StructModel.Structure.IConnectionPoint> connectionPointsInGroup,
            ConnectionsState connectionsState)
        {
            var canBeAssignedResult = validationService.CanBeAssignedToGroup(
                connectionPointsInGroup,
                connectionsState);
            // A group is allowed only when the state is exactly Valid or includes the
            // InconsistentTypology flag; any other state leaves CanGroupBeCreated false.
            this.CanGroupBeCreated = canBeAssignedResult.State == ConGroupValidationStates.Valid ||
                canBeAssignedResult.State.HasFlag(ConGroupValidationStates.InconsistentTypology);
            // When the group cannot be created, this constructor assigns neither Storage nor
            // NewConDesignGroup, and it never sets IsHandled.
            if (this.CanGroupBeCreated)
            {
                var result = service.CreateConDesignGroup(
                    currentStorage,
                    connectionPointsInGroup);

                // The service returns the new group as Item1 and the updated storage as Item2.
                Storage = result.Item2;
                NewConDesignGroup = result.Item1;
            }

        }
    }

    /// <summary>
    /// Creates one or more connection points and an AlnoRix in each. Storage always holds
    /// the latest storage after every creation.
    /// </summary>
    public class CreateConnectionPointAction : SetStorageAction
    {
        /// <summary>
        /// Starts empty and receives one point per creation, in creation order.
        /// </summary>
        public List<GALVENO.StructModel.Structure.IConnectionPoint> NewConnectionPoints { get; private set; } = new List<GALVENO.StructModel.Structure.IConnectionPoint>();

        public CreateConnectionPointAction(
            IStructuralModelService structModelService,
            IConnProjectCreator conProjectCreator,
            ContainerStorageImmutable currentStorage,
            GALVENO.Geometry3D.IPoint3D node,
            List<GALVENO.DataModel.IModelItem> connectedItems, SyneLin.IIdeaProject project)
        {
            // Storage is not set here; CreateNewConnection assigns it as a side effect.
            NewConnectionPoints.Add(CreateNewConnection(structModelService, conProjectCreator, currentStorage, node, connectedItems, project));
        }

        public CreateConnectionPointAction(
            IStructuralModelService structModelService,
            IConnProjectCreator conProjectCreator,
            ContainerStorageImmutable currentStorage,
            List<(GALVENO.Geometry3D.IPoint3D, List<GALVENO.DataModel.IModelItem>)> newPoints, SyneLin.IIdeaProject project)
        {
            // Seeding Storage first lets each creation start from the storage left by the previous
            // one.
            Storage = currentStorage;

            // AddRange enumerates the lazy Select at once and in order, and Storage is read each
            // time the lambda runs. So with two points, the second is created in the storage
            // returned for the first.
            NewConnectionPoints.AddRange(newPoints.Select(pt
                => CreateNewConnection(structModelService, conProjectCreator, Storage, pt.Item1, pt.Item2, project)));
        }

        /// <summary>
        /// Creates one point through the service and makes the returned storage current. It then
        /// creates the connection item in that point using the new storage, and returns the point.
        /// </summary>
        private GALVENO.StructModel.Structure.IConnectionPoint CreateNewConnection(IStructuralModelService structModelService,
            IConnProjectCreator conProjectCreator, ContainerStorageImmutable currentStorage,
            GALVENO.Geometry3D.IPoint3D node, List<GALVENO.DataModel.IModelItem> connectedItems, SyneLin.IIdeaProject project)
        {
            (GALVENO.StructModel.Structure.IConnectionPoint newPoint, ContainerStorageImmutable newStorage)
                = structModelService.CreateConnectionPoint(currentStorage, node, connectedItems, project);
            var connectionPoint = newPoint;
            var newConStorage = newStorage;

            // Must be assigned before returning, because the multi-point constructor reads Storage
            // for the next point.
            Storage = newConStorage;
            conProjectCreator.CreateIdeaConInConnectionPoint(project, newConStorage, connectionPoint, false);
            return connectionPoint;
        }
    }

    public class CreateSubstructureAction : SetStorageAction
    {
        /// <summary>
        /// Keeps the substructure and the storage that the service returns for the given nodes and
        /// connected items.
        /// </summary>
        public CreateSubstructureAction(IStructuralModelService structModelService, IConnProjectCreator conProjectCreator,
            ContainerStorageImmutable containerStorage, List<GALVENO.DataModel.IModelItem> nodes, List<GALVENO.DataModel.IModelItem> connectedItems, SyneLin.IIdeaProject project)
        {
            (GALVENO.StructModel.Structure.ISubStructure newPoint, ContainerStorageImmutable newStorage)
                = structModelService.CreateSubStructure(containerStorage, nodes, connectedItems, project);
            var subStructure = newPoint;
            var newConStorage = newStorage;

            Storage = newConStorage;
            NewSubStructure = subStructure;
        }

        public GALVENO.StructModel.Structure.ISubStructure NewSubStructure { get; private set; }
    }

    public class CreateSubstructurePerstAction : SetStorageAction
    {
        /// <summary>
        /// Unlike CreateSubstructureAction, no current storage is passed in. The service builds
        /// both the substructure and the storage from the nodes, items, project and MPRL manager.
        /// </summary>
        public CreateSubstructurePerstAction(IStructuralModelService structModelService, IConnProjectCreator conProjectCreator,
            List<GALVENO.DataModel.IModelItem> nodes, List<GALVENO.DataModel.IModelItem> connectedItems, IIdeaProject project, SyneLin.MPRL.IMprlManager mprl)
        {
            (GALVENO.StructModel.Structure.ISubStructure newPoint, ContainerStorageImmutable newStorage)
                = structModelService.CreateSubStructurePerst(nodes, connectedItems, project, mprl);
            var subStructure = newPoint;
            var newConStorage = newStorage;

            Storage = newConStorage;
            NewSubStructure = subStructure;
        }

        public GALVENO.StructModel.Structure.ISubStructure NewSubStructure { get; private set; }
    }

    public class UpdateStorageOfMaterialsAction : SetStorageAction
    { 

        public UpdateStorageOfMaterialsAction(GALVENO.StructModel.Libraries.CrossSection.ICrossSection changedCss, IList<GALVENO.StructModel.Libraries.Material.IMaterial> newMaterials, IList<GALVENO.StructModel.Libraries.Material.IMaterial> updatedMaterials, ContainerStorageImmutable storage)

        { 
            // Works on a new storage built from the given one. If it has no material container,
            // nothing else happens.
            Storage = new ContainerStorageImmutable(storage);
            if (Storage.TryGetContainer(out GALVENO.DataModel.IContainer<GALVENO.StructModel.Libraries.Material.IMaterial>? mtlContainer))
            {
                // These are the components of the passed cross-section object itself, so their
                // materials are changed on that object directly.
                var components = changedCss.Components.Items;

                if (newMaterials is not null && newMaterials.Count > 0)
                {
                    foreach (var mtlToAdd in newMaterials)
                    {
                        // Each new material is stored under its own Id.
                        mtlContainer.AddWithId(mtlToAdd, mtlToAdd.Id);
                    }
                    foreach (var comp in components)
                    {
                        // Every component is given the first new material.
                        comp.Material = newMaterials[0];
                    }
                }

                // Runs after the new-materials block, so when both lists are non-empty the
                // components end up with the first updated material.
                if (updatedMaterials is not null && updatedMaterials.Count > 0)
                {
                    foreach (var mtlToAdd in updatedMaterials)
                    {
                        mtlContainer.AddWithId(mtlToAdd, mtlToAdd.Id);
                    }
                    foreach (var comp in components)
                    {
                        comp.Material = updatedMaterials[0];
                    }
                }
            }
        }
    }
    /// <summary>
    /// Represents a Redux action that updates the cross-section of a design member in the storage.
    /// </summary>
    public class UpdateCssOfDesignMemberAction : SetStorageAction, IRefreshSharedLibraryDataAction
    {

        /// <summary>
        /// Update css of design member with clones
        /// </summary>
        public UpdateCssOfDesignMemberAction(IStructuralModelService structuralModelService, GALVENO.StructModel.Libraries.CrossSection.ICrossSection changedCss, GALVENO.Common.CheckMember.IDesignMember dm, ProjectLocationInfo location, ContainerStorageImmutable storage)
        {
            // Works on a new storage built from the given one; both containers are looked up
            // there.
            Storage = new ContainerStorageImmutable(storage);
            var css = Storage.TryGetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>(out var cssContainer);
            var e1d = Storage.TryGetContainer<GALVENO.StructModel.Structure.IElement1D>(out var e1dContainer);

            // If either container is missing or the cross-section is not a library item, no
            // element changes. Substructure results for the member are still deleted through the
            // service afterwards.
            if (css && e1d)
            {
                if (changedCss as GALVENO.DataModel.ILibraryItem is { } li)
                {
                    // new clone is necessary
                    var cssToUpdate = GetCrossSectionToUpdate(changedCss, cssContainer, li);

                    // Only IMember1D members contribute elements; OfType skips other member kinds.
                    var elements = dm.Members
                        .OfType<GALVENO.StructModel.Structure.IMember1D>()
                        .SelectMany(m => m.Elements1D);

                    IDictionary<int, GALVENO.StructModel.Structure.IElement1D> elementStorage = new Dictionary<int, GALVENO.StructModel.Structure.IElement1D>();

                    foreach (var element in elements)
                    {
                        // Each element is cloned, keeps its Id, and gets the same cross-section at
                        // both ends.
                        var clone = (element as ICloneable).Clone() as GALVENO.StructModel.Structure.IElement1D;
                        clone!.Id = element.Id;
                        clone.CrossSectionBegin = cssToUpdate;
                        clone.CrossSectionEnd = cssToUpdate;
                        // Dictionary.Add throws ArgumentException if two elements share an Id.
                        elementStorage.Add(element.Id, clone);
                    }

                    // Clones are written to the container only after all are built, each under its
                    // original Id.
                    foreach (var clone in elementStorage.Values)
                    {
                        e1dContainer.AddWithId(clone, clone.Id);
                    }

                }
            }

            // delete results
            structuralModelService.DeleteSubstructureResults(Storage, location, dm);
        }

        /// <summary>
        /// Stores a copy of changedCss in the container under changedCss's own Id and returns that
        /// copy. Only items whose flags equal License exactly get a shallow copy; every other flag
        /// value takes the clone path.
        /// </summary>
        internal static GALVENO.StructModel.Libraries.CrossSection.ICrossSection GetCrossSectionToUpdate(GALVENO.StructModel.Libraries.CrossSection.ICrossSection changedCss, GALVENO.DataModel.IContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection> cssContainer, GALVENO.DataModel.ILibraryItem li)
        {
            GALVENO.StructModel.Libraries.CrossSection.ICrossSection cssToUpdate;
            //local item is necessary to create deep copy
            if (li.Flags == GALVENO.DataModel.LibraryItemFlags.License)
            {
                //a copy of licensed item
                var newCss = (changedCss as GALVENO.DataModel.ICopyable).GetShallowCopy() as GALVENO.StructModel.Libraries.CrossSection.ICrossSection;
                cssContainer.AddWithId(newCss, changedCss.Id);
                cssToUpdate = newCss;
            }
            else
            {
                //invent item must be deep cloned to keep reference in change commands
                var clonedCss = (changedCss as ICloneable).Clone() as GALVENO.StructModel.Libraries.CrossSection.ICrossSection;

                // Each component of the original is cloned and appended to the clone's component
                // list.
                foreach (var comp in changedCss.Components.Items)
                {
                    clonedCss.Components.Items.Add((comp as ICloneable).Clone() as GALVENO.StructModel.Libraries.CrossSection.ICssComponent);
                }

                // For thin-walled sections the material is also copied onto the clone.
                if (changedCss is GALVENO.StructModel.Libraries.CrossSection.ThinWall.AbstractCrossSectionCF changedThinWall)
                {
                    (clonedCss as GALVENO.StructModel.Libraries.CrossSection.ThinWall.AbstractCrossSectionCF).Material = changedThinWall.Material;
                }

                // ToList gives the clone its own list holding the same weld elements.
                clonedCss.Welds = changedCss.Welds.ToList();
                clonedCss.MPRLName = changedCss.MPRLName;

                cssContainer.AddWithId(clonedCss!, changedCss.Id);
                cssToUpdate = clonedCss;
            }

            return cssToUpdate;
        }
    }

    /// <summary>
    /// Represents a Redux action that updates CSS of span
    /// </summary>
    public sealed class AddCssOfSpanAction : SetStorageAction, IRefreshSharedLibraryDataAction
    {

        /// <summary>
        /// Update CSS of span
        /// </summary>
        public AddCssOfSpanAction(GALVENO.StructModel.Libraries.CrossSection.ICrossSection changedCss, GALVENO.StructModel.Structure.ISpan span, bool startPosition, ContainerStorageImmutable storage)
        {
            Storage = new ContainerStorageImmutable(storage);
            var css = Storage.TryGetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>(out var cssContainer);
            var sp = Storage.TryGetContainer<GALVENO.StructModel.Structure.ISpan>(out var spanContainer);
            // Nothing changes unless both containers exist and changedCss is a library item.
            if (css && sp)
            {
                if (changedCss as GALVENO.DataModel.ILibraryItem is { } li)
                {
                    var cssToUpdate = UpdateCssOfDesignMemberAction.GetCrossSectionToUpdate(changedCss, cssContainer, li);
                    // The span is shallow-copied and only one end gets the new cross-section:
                    // startPosition true sets the start, false sets the end.
                    var spanToUpdate = GALVENO.DataModel.ModelItemHelper.CreateShallowCopy2(span);
                    if (startPosition)
                    {
                        spanToUpdate.StartCrossSection = cssToUpdate;
                    }
                    else
                    {
                        spanToUpdate.EndCrossSection = cssToUpdate;
                    }

                    // The copy is stored under the span's Id.
                    spanContainer.AddWithId(spanToUpdate, spanToUpdate.Id);
                }
            }
        }
    }

    /// <summary>
    /// Represents a Redux action that updates the cross-section of a span in the storage.
    /// </summary>
    public sealed class UpdateCssOfSpanAction : SetStorageAction, IRefreshSharedLibraryDataAction
    {

        /// <summary>
        /// Update css of span with clones
        /// </summary>
        public UpdateCssOfSpanAction(GALVENO.StructModel.Libraries.CrossSection.ICrossSection changedCss, ContainerStorageImmutable storage)
        {
            Storage = new ContainerStorageImmutable(storage);
            var css = Storage.TryGetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>(out var cssContainer);
            if (css)
            {
                if (changedCss as GALVENO.DataModel.ILibraryItem is { } li)
                {
                    // Only the cross-section entry in the container is updated. The returned copy
                    // is discarded and no span is touched here.
                    UpdateCssOfDesignMemberAction.GetCrossSectionToUpdate(changedCss, cssContainer, li);
                }
            }
        }
    }

    /// <summary>
    /// Represents an action that changes the eccentricity of a cross-section during redo operations.
    /// </summary>
    public class EccentricityChangedAction : SetStorageAction
    {
        /// <summary>
        /// Identifies the changed design member by its Id and runtime type.
        /// </summary>
        internal SelectedItem SelectedItem { get; }

        /// <summary>
        /// Update eccentricity with clones
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        public EccentricityChangedAction(GALVENO.Common.CheckMember.IDesignMember dm, GALVENO.Geometry3D.Vector3D begin, GALVENO.Geometry3D.Vector3D end, ContainerStorageImmutable storage)
        {
            Storage = new ContainerStorageImmutable(storage);
            // Thrown whenever the storage has no IElement1D container, whatever the design member
            // is.
            if (!Storage.TryGetContainer<GALVENO.StructModel.Structure.IElement1D>(out var element1DContainer))
            {
                throw new ArgumentException("Design member is not in the storage");
            }

            var elements = new List<GALVENO.StructModel.Structure.IElement1D>();
            // Total length is the sum of all element segment lengths; it turns running distance
            // into a fraction.
            double length = GetLength(dm);
            // Cast throws InvalidCastException if any member is not an IMember1D, unlike the
            // OfType filtering used in other actions.
            var allElements = dm.Members.Cast<GALVENO.StructModel.Structure.IMember1D>().SelectMany(m => m.Elements1D);

            double start = 0;
            foreach (var it in allElements)
            {
                var segmentLength = GALVENO.Geometry3D.GeomOperation.GetLength(it.LineSegment);
                var copy = GALVENO.DataModel.ModelItemHelper.CreateShallowCopy2(it);
                // The shallow copy is given the original Id so it is stored in that element's
                // place.
                copy.Id = it.Id;

                // The begin and end eccentricities are interpolated at each element's start and
                // end fractions of the total length. With segments of 2 and 3 (total 5), the first
                // element uses 0 and 0.4, the second 0.4 and 1. A total length of 0 gives 0/0,
                // which is NaN.
                var interp1 = GALVENO.Geometry3D.GeomOperation.Interpolate(begin, end, start/ length);
                start += segmentLength;
                var interp2 = GALVENO.Geometry3D.GeomOperation.Interpolate(begin, end, start/ length);

                copy.EccentricityBeginX = interp1.DirectionX;
                copy.EccentricityBeginY = interp1.DirectionY;
                copy.EccentricityBeginZ = interp1.DirectionZ;
                copy.EccentricityEndX   = interp2.DirectionX;
                copy.EccentricityEndY   = interp2.DirectionY;
                copy.EccentricityEndZ   = interp2.DirectionZ;

                elements.Add(copy);
            }

            // Copies are written only after all are computed, each under its original Id.
            foreach (var it in elements)
            {
                element1DContainer.AddWithId(it, it.Id);
            }

            SelectedItem = new SelectedItem(dm.Id, dm.GetType(), "");
        }

        private static double GetLength(GALVENO.Common.CheckMember.IDesignMember dm)
        {
            var allElements1D = dm.Members.Cast<GALVENO.StructModel.Structure.IMember1D>().SelectMany(m => m.Elements1D);
            var lengths = allElements1D.Select(x => GALVENO.Geometry3D.GeomOperation.GetLength(x.LineSegment));

            return lengths.Sum();
        }
    }

    public sealed class EditAlignmentAction : SetStorageAction
    {
        private readonly GALVENO.Common.CheckMember.IDesignMember changedDesignMember;
        private readonly SyneLin.OpenModel.Model.Alignment newAlignment;

        public EditAlignmentAction(GALVENO.Common.CheckMember.IDesignMember changedDesignMember, SyneLin.OpenModel.Model.Alignment newAlignment, ContainerStorageImmutable currentStorate)
        {
            Storage = new ContainerStorageImmutable(currentStorate);
            // Without an IMember1D container the new storage has no changes, but the member and
            // alignment are still recorded for ToString.
            if (Storage.TryGetContainer<GALVENO.StructModel.Structure.IMember1D>(out var dmContainer))
            {
                var members1D = changedDesignMember.Members.OfType<GALVENO.StructModel.Structure.IMember1D>();
                foreach (var mem in members1D)
                {
                    // Each 1D member is shallow-copied, given the new alignment, and stored under
                    // its own Id.
                    var copyMember = GALVENO.DataModel.ModelItemHelper.CreateShallowCopy2(mem);
                    copyMember.Alignment = newAlignment;
                    dmContainer.AddWithId(copyMember, copyMember.Id);
                }
            }

            this.changedDesignMember = changedDesignMember;

            this.newAlignment = newAlignment;
        }

        public override string ToString()
        {
            // A null design member gives an empty Id, so the text starts with a blank followed by
            // the alignment.
            return $"{this.changedDesignMember?.Id} {newAlignment}";
        }
    }
}
