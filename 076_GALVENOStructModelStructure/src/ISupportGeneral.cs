using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A support of the structure (in a point or along a line): the geometry it sits on and, in each
	/// of the six directions, its type and its flexible stiffness.
	/// </summary>
	[Guid("03055fbd-af7d-4b5d-892d-654ccb13223e")]
	public interface ISupportGeneral : IModelItem
	{
		ElementBase Geometry { get; }
		double FlexibleStiffnessX { get; set; }
		double FlexibleStiffnessY { get; set; }
		double FlexibleStiffnessZ { get; set; }
		double FlexibleStiffnessRX { get; set; }
		double FlexibleStiffnessRY { get; set; }
		double FlexibleStiffnessRZ { get; set; }
		SupportTypeInDirrection SupportTypeX { get; set; }
		SupportTypeInDirrection SupportTypeY { get; set; }
		SupportTypeInDirrection SupportTypeZ { get; set; }
		SupportTypeInDirrection SupportTypeRX { get; set; }
		SupportTypeInDirrection SupportTypeRY { get; set; }
		SupportTypeInDirrection SupportTypeRZ { get; set; }
	}
}
