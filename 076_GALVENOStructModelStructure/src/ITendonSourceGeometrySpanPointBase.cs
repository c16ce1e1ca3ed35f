using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A characteristic point of a tendon span: its vertical distance from a surface.
	/// </summary>
	public interface ITendonSourceGeometrySpanPointBase
	{
		VerticalDistanceFrom VerticalDistance { get; set; }
		double VerticalDistanceValue { get; set; }
	}
}
