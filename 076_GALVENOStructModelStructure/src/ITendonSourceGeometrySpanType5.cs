namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanType5 that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanType5
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
