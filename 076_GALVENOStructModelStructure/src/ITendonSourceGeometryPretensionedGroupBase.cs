using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Source geometry of a group of pretensioned tendons: one source geometry per tendon of the
	/// group.
	/// </summary>
	public interface ITendonSourceGeometryPretensionedGroupBase : ITendonSourceGeometryBlanketedLength
	{
		IEnumerable<ITendonSourceGeometry> Geometries { get; }
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
	}
}
