using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarSegment3DLine that its callers use through the interface.
	/// </summary>
	[Guid("da336a9d-7ad0-43c0-8b72-1c096d46284f")]
	public interface IRebarSegment3DLine : IRebarSegment3DBase
	{
	}
}
