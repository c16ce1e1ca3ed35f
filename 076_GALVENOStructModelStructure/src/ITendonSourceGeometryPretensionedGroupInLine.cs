using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Source geometry of a pretensioned tendon group laid in a line between two points of the
	/// cross-section.
	/// </summary>
	[Guid("c0f6c667-0166-4243-96ee-80c97f7c34f5")]
	public interface ITendonSourceGeometryPretensionedGroupInLine : ITendonSourceGeometryPretensionedGroupBase
	{
		int Locked { get; set; }
		int BeginPoint { get; set; }
		int EndPoint { get; set; }
		Vector EndOffset { get; }
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
	}
}
