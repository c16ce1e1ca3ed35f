using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// A structural model: the container storage of its items, the factories that make them and
	/// the services kept with it (changes, analysis models, dangerous combinations ...).
	/// </summary>
	public interface IStructuralModel
	{
		IContainerStorage ContainerStorage { get; }
		IStructModelIndexes StructModelIndexes { get; }
		IStructuralModelChanges ModelChanges { get; }
		IDatabaseManifest StructModelDBManifest { get; }
		IStructureItemFactory StructureItemFactory { get; }
		IGeomItemFactory3D GeomItemFactory { get; }
		ICheckMemberFactory CheckStructMemberFactory { get; }
		ILoadingItemFactory LoadingFactory { get; }
		SyneLin.StructModel.Libraries.ConstructionStage.IConstructionStageFactory ConstructionStageFactory { get; }
		string WorkingDirectory { get; set; }
		IAnalysisModelSetup AnalysisModelSetupData { get; }
		IAnalysisModelManager AnalysisModelManagerData { get; }
		GALVENO.ProjectData.IProjectDataClassFactory ProjectDataClassFactory { get; }
		IMemberDataFactory MemberDataFactory { get; }
		void SetDesignCode(CountryCode designCode, SyneLin.MPRL.IMprlManager mprl);
		void Commit();
		IStructuralModelOrigin GetModelOrigin();
		IDangerousCombiProvider GetDangerousCombiProvider();
	}
}
