using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarParentElementPoint3D that its callers use through the interface.
	/// </summary>
	[Guid("0b6cedc3-e7da-4201-a863-b5a3f8612c01")]
	public interface IRebarParentElementPoint3D : IRebarParentElementBase
	{
		IPoint3D GetPoint3D();
	}
}
