using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonSourceGeometryPolygonPoint that its callers use through the interface.
	/// </summary>
	public interface ITendonSourceGeometryPolygonPoint
	{
		VerticalDistanceFrom VerticalDistance { get; set; }
		double VerticalDistanceValue { get; set; }
		double HorizontalDistanceValue { get; set; }
	}
}
