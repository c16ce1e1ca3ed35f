using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarParentElementPolyline3D that its callers use through the interface.
	/// </summary>
	[Guid("23a2400a-9324-4525-88e4-237fcab25ce6")]
	public interface IRebarParentElementPolyline3D : IRebarParentElementBase
	{
		IPolyLine3D GetPolyLine3D();
	}
}
