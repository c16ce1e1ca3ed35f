using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Parent that is a polyline; the start is its first segment start and the end its last segment
	/// end.
	/// </summary>
	[Guid("23a2400a-9324-4525-88e4-237fcab25ce6")]
	public interface IRebarParentElementPolyline3D : IRebarParentElementBase
	{
		IPolyLine3D GetPolyLine3D();
	}
}
