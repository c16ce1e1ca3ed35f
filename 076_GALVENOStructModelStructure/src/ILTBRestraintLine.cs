using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Info. about user input restraints of LTB line segment(s)
	/// </summary>
	[Guid("d6bec2b9-86b1-49e9-a35b-54b84e92db76")]
	public interface ILTBRestraintLine : ILTBRestraint
	{
		IPointOnLine BeginPoint { get; }
		IPointOnLine EndPoint { get; }
		double Spacing { get; set; }
		ElementBase Geometry { get; set; }
	}
}
