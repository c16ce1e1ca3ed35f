using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A hinge at an end of a 1D member: how each of the three rotations is released.
	/// </summary>
	[Guid("1cf5f54c-048d-411e-a833-b887eeb39ff4")]
	public interface IHingeElement1D : IModelItem
	{
		HingeTypeInDirrection HingeTypeRX { get; set; }
		HingeTypeInDirrection HingeTypeRY { get; set; }
		HingeTypeInDirrection HingeTypeRZ { get; set; }
		/// <summary>
		/// Stiffness of the rotational spring about y (when HingeTypeRY is Spring).
		/// </summary>
		double InitialStiffnessRY { get; set; }
	}
}
