using System;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace PrideZa.SMemberModel
{
	/// <summary>
	/// A structural model held in memory over an immutable container storage (no database behind
	/// it): the application store keeps one per state and makes a new one for each new storage.
	/// The factories and services of a model kept in a database are not part of it.
	/// </summary>
	public class StructuralModelInMemory : IStructuralModel
	{
		public StructuralModelInMemory(ContainerStorageImmutable storage)
		{
			ContainerStorage = storage;
		}

		public IContainerStorage ContainerStorage { get; }

		public string WorkingDirectory { get; set; }

		/// <summary>
		/// The storage takes every change when a dictionary is set: nothing to write.
		/// </summary>
		public void Commit()
		{
			ContainerStorage.Commit();
		}

		public IStructModelIndexes StructModelIndexes => throw new NotImplementedException();
		public IStructuralModelChanges ModelChanges => throw new NotImplementedException();
		public IDatabaseManifest StructModelDBManifest => throw new NotImplementedException();
		public IStructureItemFactory StructureItemFactory => throw new NotImplementedException();
		public IGeomItemFactory3D GeomItemFactory => throw new NotImplementedException();
		public ICheckMemberFactory CheckStructMemberFactory => throw new NotImplementedException();
		public ILoadingItemFactory LoadingFactory => throw new NotImplementedException();
		public SyneLin.StructModel.Libraries.ConstructionStage.IConstructionStageFactory ConstructionStageFactory => throw new NotImplementedException();
		public IAnalysisModelSetup AnalysisModelSetupData => throw new NotImplementedException();
		public IAnalysisModelManager AnalysisModelManagerData => throw new NotImplementedException();
		public GALVENO.ProjectData.IProjectDataClassFactory ProjectDataClassFactory => throw new NotImplementedException();
		public IMemberDataFactory MemberDataFactory => throw new NotImplementedException();

		public void SetDesignCode(CountryCode designCode, SyneLin.MPRL.IMprlManager mprl)
		{
			throw new NotImplementedException();
		}

		public IStructuralModelOrigin GetModelOrigin()
		{
			throw new NotImplementedException();
		}

		public IDangerousCombiProvider GetDangerousCombiProvider()
		{
			throw new NotImplementedException();
		}
	}
}
