namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanType4 that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanType4
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
