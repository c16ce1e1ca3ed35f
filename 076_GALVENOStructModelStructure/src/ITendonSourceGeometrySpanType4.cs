namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 4 (given by its mid point).
	/// </summary>
	public interface ITendonSourceGeometrySpanType4
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
