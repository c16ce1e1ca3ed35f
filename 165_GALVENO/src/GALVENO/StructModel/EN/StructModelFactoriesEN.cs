/*
 * Builds the European set of model factories by assigning lazily created instances to factory
 * fields inherited from the base class, so each concrete factory is constructed only when its
 * value is first requested. All factories share the same container storage, and the choice of
 * material factory depends on the concrete code edition.
 */
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.CodeEditions;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using SyneLin.MPRL;
using System;

namespace GALVENO.StructModel.EN
{
	/// <summary>
	/// European model factories.
	/// </summary>
	public class StructModelFactoriesEN : StructModelFactoriesBase
	{
		public StructModelFactoriesEN(IContainerStorage contStorage, IMprlManager mprl,
			 CodeEditions.CodeEditionData codeEditionData
		) : base(contStorage, mprl)
		{
			loadingFactory = new Lazy<ILoadingItemFactory>(() =>
			{
				return new LoadingItemFactoryEC(contStorage);
			});
			materialFactory = new Lazy<IMaterialFactory>(() =>
			{
				// If codeEditionData is null, the null-conditional gives null and the comparison
				// is false, so the ECEN factory is used; only EN1992_2_2023 selects the 2023
				// factory.
				return codeEditionData?.ConcreteEdition == ConcreteCodeEdition.EN1992_2_2023 ? new Libraries.Material.ECEN.MaterialFactoryEN2023(contStorage, mprl) : new Libraries.Material.ECEN.MaterialFactoryECEN(contStorage, mprl);
			});
			prestressFactory = new Lazy<IPrestressFactory>(() =>
			{
				return new Libraries.Prestress.PrestressFactoryEc2(contStorage);
			});
			projectDataClassFactory = new Lazy<IProjectDataClassFactory>(() =>
			{
				return new ProjectDataClassFactory(contStorage, CountryCode.Europe);
			});
			memberDataFactory = new Lazy<IMemberDataFactory>(() =>
			{
				return new MemberDataFactoryEc2(contStorage);
			});
		}

		protected override ILoadingItemFactory CreateFakeLoadingFactory()
		{
			// Unlike the lazy loading factory, this one gets null instead of the container
			// storage.
			return new LoadingItemFactoryEC(null);
		}
		
	}
}
