using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Parent that is a single point, with zero length and the same start and end point.
	/// </summary>
	[Guid("0b6cedc3-e7da-4201-a863-b5a3f8612c01")]
	public interface IRebarParentElementPoint3D : IRebarParentElementBase
	{
		IPoint3D GetPoint3D();
	}
}
