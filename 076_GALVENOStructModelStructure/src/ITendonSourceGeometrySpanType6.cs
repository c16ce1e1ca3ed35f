namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanType6 that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanType6
	{
	}
}
