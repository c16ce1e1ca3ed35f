using System;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.MPRL;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The factory set of one design code. The geometry items are the same for every code and are
	/// made here; each code set fills the lazy factories of its own code (loading,
	/// material, prestress, project data, member data). A factory that a code set does not fill is
	/// null in that set.
	/// </summary>
	public abstract class StructModelFactoriesBase : IStructModelFactories
	{
		protected readonly IContainerStorage containerStorage;
		protected readonly IMprlManager mprl;

		protected Lazy<IStructureItemFactory> structureItemFactory;
		protected Lazy<IGeomItemFactory3D> geomItemFactory;
		protected Lazy<ICheckMemberFactory> checkStructMemberFactory;
		protected Lazy<IGeometryModelFactory> geometryModelFactory;
		protected Lazy<ICssFactory> cssFactory;
		protected Lazy<ILoadingItemFactory> loadingFactory;
		protected Lazy<IMaterialFactory> materialFactory;
		protected Lazy<IPrestressFactory> prestressFactory;
		protected Lazy<IProjectDataClassFactory> projectDataClassFactory;
		protected Lazy<IMemberDataFactory> memberDataFactory;
		private readonly Lazy<ILoadingItemFactory> fakeLoadingFactory;

		protected StructModelFactoriesBase(IContainerStorage contStorage, IMprlManager mprl)
		{
			containerStorage = contStorage;
			this.mprl = mprl;
			structureItemFactory = new Lazy<IStructureItemFactory>(() => new StructureItemFactory(contStorage));
			geomItemFactory = new Lazy<IGeomItemFactory3D>(() => new GeomItemFactory3D(contStorage));
			fakeLoadingFactory = new Lazy<ILoadingItemFactory>(CreateFakeLoadingFactory);
		}

		public IStructureItemFactory StructureItemFactory => structureItemFactory?.Value;

		public IGeomItemFactory3D GeomItemFactory => geomItemFactory?.Value;

		public ICheckMemberFactory CheckStructMemberFactory => checkStructMemberFactory?.Value;

		public IGeometryModelFactory GeometryModelFactory => geometryModelFactory?.Value;

		public IMaterialFactory MaterialFactory => materialFactory?.Value;

		public ICssFactory CssFactory => cssFactory?.Value;

		public IPrestressFactory PrestressFactory => prestressFactory?.Value;

		public ILoadingItemFactory LoadingFactory => loadingFactory?.Value;

		public IProjectDataClassFactory ProjectDataClassFactory => projectDataClassFactory?.Value;

		public IMemberDataFactory MemberDataFactory => memberDataFactory?.Value;

		/// <summary>
		/// A loading factory with no storage behind it (see CreateFakeLoadingFactory).
		/// </summary>
		public ILoadingItemFactory FakeLoadingFactory => fakeLoadingFactory.Value;

		/// <summary>
		/// Set from outside (StructModelFED.SteelClassFactory); no code set makes one.
		/// </summary>
		public ISteelClassFactory SteelClassFactory { get; set; }

		/// <summary>
		/// A set without a loading factory of its own has no fake one either.
		/// </summary>
		protected virtual ILoadingItemFactory CreateFakeLoadingFactory()
		{
			return null;
		}
	}
}
