using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarSegment3DBase that its callers use through the interface.
	/// </summary>
	public interface IRebarSegment3DBase
	{
		IRebarPoint3D EndPoint { get; set; }
	}
}
