using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A point of a tendon polygon: its horizontal position and its vertical distance from a surface.
	/// </summary>
	public interface ITendonSourceGeometryPolygonPoint
	{
		VerticalDistanceFrom VerticalDistance { get; set; }
		double VerticalDistanceValue { get; set; }
		double HorizontalDistanceValue { get; set; }
	}
}
