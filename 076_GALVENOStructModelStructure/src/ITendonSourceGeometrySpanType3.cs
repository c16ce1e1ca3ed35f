namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanType3 that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanType3
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
