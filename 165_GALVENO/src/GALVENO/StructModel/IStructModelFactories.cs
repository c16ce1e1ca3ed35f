using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The factories of one design code that a structural model hands out (see
	/// StructModelFED.SetDesignCode).
	/// </summary>
	internal interface IStructModelFactories
	{
		IStructureItemFactory StructureItemFactory { get; }
		IGeomItemFactory3D GeomItemFactory { get; }
		ICheckMemberFactory CheckStructMemberFactory { get; }
		IGeometryModelFactory GeometryModelFactory { get; }
		IMaterialFactory MaterialFactory { get; }
		ICssFactory CssFactory { get; }
		IPrestressFactory PrestressFactory { get; }
		ILoadingItemFactory LoadingFactory { get; }
		ISteelClassFactory SteelClassFactory { get; set; }
		IProjectDataClassFactory ProjectDataClassFactory { get; }
		IMemberDataFactory MemberDataFactory { get; }
	}
}
