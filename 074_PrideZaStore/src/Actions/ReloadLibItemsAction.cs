/*
 * Action that reloads library items into storage. ReloadLibraryItems builds a new
 * ContainerStorageImmutable from the given storage and replaces its materials, cross-sections and
 * bolt assemblies with the full contents of the library repository.
 */
using System.Collections.Immutable;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using Redux;
using PrideZa.SMemberModel;

namespace PrideZa.Store.Actions;
/// <summary>
/// Sent when project is loaded
/// </summary>
public class ReloadLibItemsAction : IAction
{
	public ReloadLibItemsAction(ILibEntityRepository libEntityRepository)
	{
		LibEntityRepository = libEntityRepository;
	}

	public ILibEntityRepository LibEntityRepository { get; }

	public override string ToString()
	{
		// Returns an empty string, so the action carries no text description.
		return string.Empty;
	}

	public ContainerStorageImmutable ReloadLibraryItems(IContainerStorage currentStorage)
	{
		ContainerStorageImmutable newStorage = new(currentStorage);
		
		var materialContainer = LibEntityRepository.GetContainer<IMaterial>();
		// Each dictionary is rebuilt from the repository alone, so an item that is present only in
		// the current storage is absent from the new dictionary for that category.
		var materialsResult = ImmutableDictionary.CreateBuilder<int, IMaterial>();
		materialsResult.AddRange(materialContainer.GetElements());
		newStorage.Materials = materialsResult.ToImmutable();

		var csContainer = LibEntityRepository.GetContainer<ICrossSection>();
		var csResult = ImmutableDictionary.CreateBuilder<int, ICrossSection>();
		csResult.AddRange(csContainer.GetElements());
		newStorage.CrossSections = csResult.ToImmutable();

		var boltAssembliesContainer = LibEntityRepository.GetContainer<IBoltAssembly>();
		var boltAssembliesResult = ImmutableDictionary.CreateBuilder<int, IBoltAssembly>();
		boltAssembliesResult.AddRange(boltAssembliesContainer.GetElements());
		newStorage.BoltAssemblies = boltAssembliesResult.ToImmutable();

		return newStorage;
	}
}
