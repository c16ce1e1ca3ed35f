using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Stirrup set: patterns, normal direction and the shear and torsion check flags.
	/// </summary>
	[Guid("edeb9ab8-7f6b-4f52-b52d-aebae4ec0140")]
	public interface IRebarStirrups : IRebarBase
	{
		IRebarStirrupPatternCollection Patterns { get; }
		Vector3D Normal { get; set; }
		bool ShearCheck { get; set; }
		bool TorsionCheck { get; set; }
	}
}
