/*
 * Actions for library items in the storage: a read-only flag, and two storage-setting actions that
 * delete or write materials, cross-sections and bolt assemblies. Each storage action builds a new
 * ContainerStorageImmutable from the current one, edits the container that matches the item's
 * runtime type by the item's Id, and publishes the result as Storage. Both storage actions also
 * implement IRefreshSharedLibraryDataAction.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.DataModel;
using PrideZa.SMemberModel;


namespace PrideZa.Store.Actions
{

	/// <summary>
	/// Carries only a read-only flag, fixed at construction.
	/// </summary>
	public sealed class SetMaterialReadOnlyAction : Redux.IAction
	{
		public SetMaterialReadOnlyAction(bool readOnly) => ReadOnly = readOnly;

		public bool ReadOnly { get; }
	}

	public sealed class DeleteModifiedMaterialItemAction : SetStorageAction, IRefreshSharedLibraryDataAction
	{
		public DeleteModifiedMaterialItemAction(IModelItem item, ContainerStorageImmutable currentStorage)
		{
			// An item of none of the three handled types falls through every branch, so Storage is
			// set without any removal.
			ContainerStorageImmutable newStorage = new(currentStorage);

			if (item is IMaterial)
			{
				var res = item as IMaterial;
				newStorage.GetContainer<IMaterial>().Remove(res!.Id);
			}
			else if (item is ICrossSection)
			{
				var res = item as ICrossSection;
				newStorage.GetContainer<ICrossSection>().Remove(res!.Id);

			}
			else if (item is IBoltAssembly)
			{
				var res = item as IBoltAssembly;
				newStorage.GetContainer<IBoltAssembly>().Remove(res!.Id);
			}

			Storage = newStorage;
		}

		public DeleteModifiedMaterialItemAction(IList<IMaterial> items, ContainerStorageImmutable currentStorage)
		{
			ContainerStorageImmutable newStorage = new(currentStorage);
			// An empty list skips the loop and yields the new storage with no materials removed.
			if (items.Count > 0)
			{

				foreach (var item in items)
				{
					if (item is IMaterial)
					{
						var res = item as IMaterial;
						if (res != null)
						{
							IMaterial mat = res!;
							newStorage.GetContainer<IMaterial>().Remove(mat.Id);
							
						}
					}
				}
			}
			Storage = newStorage;
		}

	}

	public sealed class SetModifiedModelItemAction : SetStorageAction, IRefreshSharedLibraryDataAction
	{
		public SetModifiedModelItemAction(IModelItem item, ContainerStorageImmutable currentStorage)
		{
			ContainerStorageImmutable newStorage = new(currentStorage);

			if (item is IMaterial)
			{
				var res = item as IMaterial;
				// AddWithId keys the item by its own Id, so a modified material is written under
				// the same Id it already has.
				newStorage.GetContainer<IMaterial>().AddWithId(res!, res!.Id);

			}
			else if (item is ICrossSection)
			{
				var res = item as ICrossSection;
				newStorage.GetContainer<ICrossSection>().AddWithId(res!, res!.Id);
				// Regenerate preview for cross-section
				if (res is CrossSectionBoxFl csBoxFl)
					csBoxFl.RegenerateCrossSection();
				if (res is CrossSectionBoxWeb csBoxWeb)
					csBoxWeb.RegenerateCrossSection();
				if (res is CrossSectionWeldedT csWeldedT)
					csWeldedT.RegenerateCrossSection();
				if (res is CrossSectionWeldedI csWeldedI)
					csWeldedI.RegenerateCrossSection();
				// Cross-section types other than these five are stored without regeneration.
				if (res is CrossSectionWeldedIAsym csWeldedIAsym)
					csWeldedIAsym.RegenerateCrossSection();
			}
			else if (item is IBoltAssembly)
			{
				var res = item as IBoltAssembly;
				newStorage.GetContainer<IBoltAssembly>().AddWithId(res!, res!.Id);

			}


			Storage = newStorage;
		}

		/// <summary>
		/// Bulk variant for materials only: each non-null entry is written under its Id, and an
		/// empty list adds nothing.
		/// </summary>
		public SetModifiedModelItemAction(IList<IMaterial> items, ContainerStorageImmutable currentStorage)
		{
			ContainerStorageImmutable newStorage = new(currentStorage);
			if (items.Count > 0)
			{

				foreach (var item in items)
				{
					if (item is IMaterial)
					{
						var res = item as IMaterial;
						if (res != null)
						{
							IMaterial mat = res!;
							newStorage.GetContainer<IMaterial>().AddWithId(mat, mat.Id);
						}
					}
				}
			}
			Storage = newStorage;
		}

	}
}
