using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Info. about user input LTB restraint point
	/// </summary>
	[Guid("bc5caf6e-7a62-43ed-8fe8-6e4b5815b7ba")]
	public interface ILTBRestraintPoint : ILTBRestraint
	{
		IPointOnLine Point { get; set; }
		ElementBase Geometry { get; set; }
		int RepeatN { get; }
		bool IsRepeated { get; set; }
		bool IsDistributed { get; }
		double Distance { get; set; }
	}
}
