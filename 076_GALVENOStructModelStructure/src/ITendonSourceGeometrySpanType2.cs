using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanType2 that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanType2
	{
		ITendonSourceGeometrySpanPointBase MidPoint { get; set; }
	}
}
