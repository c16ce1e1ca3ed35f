using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One span of a tendon given by spans: its start and end points (their heights), the view it
	/// lies in and the curve of the tendon over the span.
	/// </summary>
	public interface ITendonSourceGeometrySpan
	{
		ITendonSourceGeometrySpanPointBase StartPoint { get; set; }
		ITendonSourceGeometrySpanPointBase EndPoint { get; set; }
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
		Projection2D Projection { get; set; }
		IPolyLine2D Curve { get; }
		bool IsValid { get; }
	}
}
