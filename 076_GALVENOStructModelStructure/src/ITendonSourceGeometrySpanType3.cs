namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon span of type 3 (given by its mid point).
	/// </summary>
	public interface ITendonSourceGeometrySpanType3
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
