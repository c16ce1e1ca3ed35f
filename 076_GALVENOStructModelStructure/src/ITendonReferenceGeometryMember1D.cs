using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon reference geometry that follows the axes of 1D members, joined end to start.
	/// </summary>
	[Guid("2f0c8a5e-53a4-4b8e-9d0c-7d3f6a91c4b2")]
	public interface ITendonReferenceGeometryMember1D : ITendonReferenceGeometry
	{
		IList<IMember1D> Members { get; }
		IList<IMember1D> SortedMembers { get; }
	}
}
