namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 5 (given by its mid point).
	/// </summary>
	public interface ITendonSourceGeometrySpanType5
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
