using System.Collections.Generic;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin;
using PrideZa.SMemberModel;

namespace PrideZa.Store.Services
{
	/// <summary>
	/// The edits of the structural model that the store's actions ask for. Each takes the current
	/// storage and gives a new one with the edit made (the current storage stays as it is, so the
	/// state history keeps it); the creating ones give the new item with it.
	/// </summary>
	public interface IStructuralModelService
	{
		ContainerStorageImmutable EditProjectData(ContainerStorageImmutable currentStorage, IProjectData newProjectData);

		ContainerStorageImmutable UpdateResultClasses(IEnumerable<IResultClass> editedResultClasses, IEnumerable<IResultClass> createdResultClasses, List<int> deletedResultClasses, ContainerStorageImmutable currentStorage, IStructuralModelService service);

		ContainerStorageImmutable UpdateCombinationClasses(IEnumerable<ICombiInput> editedCombinations, ContainerStorageImmutable currentStorage, IStructuralModelService service);

		ContainerStorageImmutable SetIsConfigured(ContainerStorageImmutable currentStorage, IEnumerable<IModelItem> items, bool isConfigured, ProjectLocationInfo location);

		ContainerStorageImmutable DeleteConnection(ContainerStorageImmutable currentStorage, IEnumerable<IConnectionPoint> connectionPoints);

		ContainerStorageImmutable DeleteSubStructure(ContainerStorageImmutable currentStorage, IEnumerable<ISubStructure> subStructures);

		ContainerStorageImmutable DeleteConcreteWall(ContainerStorageImmutable currentStorage, IEnumerable<IConcreteWall> concreteWalls);

		ContainerStorageImmutable AddResultClassToSubStructure(ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass);

		ContainerStorageImmutable RemoveResultClassFromSubStructure(ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass);

		/// <summary>
		/// Sets the result class as the only one of the substructure.
		/// </summary>
		ContainerStorageImmutable SetResultClassToSubStructure(ContainerStorageImmutable currentStorage, ISubStructure subStructure, IResultClass resultClass);

		ContainerStorageImmutable SetResultClassToConnectionPointAction(ContainerStorageImmutable currentStorage, IConnectionPoint connectionPoint, IResultClass resultClass);

		ContainerStorageImmutable UpdateLoad(ContainerStorageImmutable currentStorage, IEnumerable<IModelItem> itemsToUpdate, IIdeaProject project);

		ContainerStorageImmutable AddConcreteWall(ContainerStorageImmutable currentStorage, IList<IMember2D> members2D, IIdeaProject project);

		ContainerStorageImmutable ResetItems(IStructuralModel currentStructModel, IEnumerable<IModelItem> items, IIdeaProject project);

		(IConDesignGroup, ContainerStorageImmutable) CreateConDesignGroup(ContainerStorageImmutable currentStorage, IEnumerable<IConnectionPoint> connectionPointsInGroup);

		ContainerStorageImmutable AddConnsToDesignGroup(ContainerStorageImmutable currentStorage, IEnumerable<IConnectionPoint> connsToAdd, IConDesignGroup targetGroup);

		ContainerStorageImmutable RemoveConnsFromDesignGroup(ContainerStorageImmutable currentStorage, IEnumerable<IConnectionPoint> connsToRemove);

		/// <summary>
		/// Dissolves the group: gives its connection points, freed, and the new storage.
		/// </summary>
		(IEnumerable<IConnectionPoint>, ContainerStorageImmutable) ExplodeConDesignGroup(ContainerStorageImmutable currentStorage, IConDesignGroup conDesignGroup);

		(IConnectionPoint, ContainerStorageImmutable) CreateConnectionPoint(ContainerStorageImmutable currentStorage, IPoint3D node, List<IModelItem> connectedItems, IIdeaProject project);

		(ISubStructure, ContainerStorageImmutable) CreateSubStructure(ContainerStorageImmutable currentStorage, List<IModelItem> nodes, List<IModelItem> connectedItems, IIdeaProject project);

		/// <summary>
		/// Makes a substructure from the nodes and items of the project's persistent model.
		/// </summary>
		(ISubStructure, ContainerStorageImmutable) CreateSubStructurePerst(List<IModelItem> nodes, List<IModelItem> connectedItems, IIdeaProject project, SyneLin.MPRL.IMprlManager mprl);

		/// <summary>
		/// Deletes the results of the substructures the design member is in (its model changed).
		/// </summary>
		void DeleteSubstructureResults(ContainerStorageImmutable storage, ProjectLocationInfo location, IDesignMember designMember);
	}

	/// <summary>
	/// Edits of a design member's spans and taper, made in the storage handed in; false when the
	/// edit can't be made.
	/// </summary>
	public interface IMemberSpanService
	{
		bool SetIsTaperedMember(IContainerStorage storage, IDesignMember designMember, bool tapered);

		bool AddSpan(IContainerStorage storage, IDesignMember designMember, ISpan span);

		bool DeleteSpan(IContainerStorage storage, IDesignMember designMember, ISpan span);
	}
}
