using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Source geometry of a pretensioned tendon group laid along an edge of the cross-section.
	/// </summary>
	[Guid("06cca6b8-61ff-463a-9b0d-c5ddc87e92fb")]
	public interface ITendonSourceGeometryPretensionedGroupOnEdge : ITendonSourceGeometryPretensionedGroupBase
	{
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
	}
}
