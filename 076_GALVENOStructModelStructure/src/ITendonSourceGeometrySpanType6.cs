namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 6 (or 7).
	/// </summary>
	public interface ITendonSourceGeometrySpanType6
	{
	}
}
