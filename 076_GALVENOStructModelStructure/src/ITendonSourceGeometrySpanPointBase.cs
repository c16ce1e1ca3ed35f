using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometrySpanPointBase that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometrySpanPointBase
	{
		VerticalDistanceFrom VerticalDistance { get; set; }
		double VerticalDistanceValue { get; set; }
	}
}
