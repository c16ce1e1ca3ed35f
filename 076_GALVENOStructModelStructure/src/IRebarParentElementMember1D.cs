using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Parent of a single member; the length and end points come from the member's polyline.
	/// </summary>
	[Guid("5b6c402d-08d8-466d-a2a4-6d3bea15d53e")]
	public interface IRebarParentElementMember1D : IRebarParentElementBase
	{
		IMember1D GetMember1D();
		IPolyLine3D GetPolyLine3D();
	}
}
