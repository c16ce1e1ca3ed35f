namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 1: straight from the start point to the end point.
	/// </summary>
	public interface ITendonSourceGeometrySpanType1
	{
	}
}
