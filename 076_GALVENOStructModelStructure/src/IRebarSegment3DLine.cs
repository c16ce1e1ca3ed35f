using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Segment represents a line in 3D space defined by end point
	/// </summary>
	[Guid("da336a9d-7ad0-43c0-8b72-1c096d46284f")]
	public interface IRebarSegment3DLine : IRebarSegment3DBase
	{
	}
}
