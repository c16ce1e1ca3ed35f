using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of StructModelFED that its callers use through the interface.
	/// </summary>
	public interface IStructuralModel
	{
		IStructModelIndexes StructModelIndexes { get; }
		IStructuralModelChanges ModelChanges { get; }
		IContainerStorage ContainerStorage { get; }
		IDatabaseManifest StructModelDBManifest { get; }
		IStructureItemFactory StructureItemFactory { get; }
		IGeomItemFactory3D GeomItemFactory { get; }
		ICheckMemberFactory CheckStructMemberFactory { get; }
		IGeometryModelFactory GeometryModelFactory { get; }
		IMaterialFactory MaterialFactory { get; }
		ICssFactory CssFactory { get; }
		IPrestressFactory PrestressFactory { get; }
		ILoadingItemFactory LoadingFactory { get; }
		SyneLin.StructModel.Libraries.ConstructionStage.IConstructionStageFactory ConstructionStageFactory { get; }
		string WorkingDirectory { get; set; }
		IAnalysisModelSetup AnalysisModelSetupData { get; }
		IAnalysisModelManager AnalysisModelManagerData { get; }
		ISteelClassFactory SteelClassFactory { get; set; }
		IProjectDataClassFactory ProjectDataClassFactory { get; }
		CountryCode DesignCode { get; set; }
		void Close();
		void Commit();
		void Modify(object obj);
		IStructuralModelOrigin GetModelOrigin();
		IMaterialContainerConversionTable GetConversionTableForMaterial();
		IDangerousCombiProvider GetDangerousCombiProvider();
		void Dispose();
		void SetDesignCode(CountryCode designCode, SyneLin.MPRL.IMprlManager mprl);
	}
}
