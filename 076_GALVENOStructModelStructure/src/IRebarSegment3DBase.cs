using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A segment of the polyline of a bar in 3D.
	/// </summary>
	public interface IRebarSegment3DBase
	{
		IRebarPoint3D EndPoint { get; set; }
	}
}
