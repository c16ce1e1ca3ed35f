using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 2: parabolas down to a vertex at the mid point and up to the end.
	/// </summary>
	public interface ITendonSourceGeometrySpanType2
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
