namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A characteristic point of a tendon span with a straight part of the tendon at it.
	/// </summary>
	public interface ITendonSourceGeometrySpanPoint : ITendonSourceGeometrySpanPointBase
	{
		double StraightLength { get; set; }
	}

	/// <summary>
	/// A span point at a horizontal distance from the start, the centre or the end of the span,
	/// absolute or relative to the span length, with a straight part of the given length after it.
	/// </summary>
	public interface ITendonSourceGeometrySpanPointHorizontalLength : ITendonSourceGeometrySpanPoint
	{
		HorizontalDistanceFrom HorizontalDistance { get; set; }
		double HorizontalDistanceValue { get; set; }
		bool Relative { get; set; }
		double Length { get; set; }
	}

	/// <summary>
	/// A span point where the tendon turns with at least the given radius, with straight parts on
	/// its left and right.
	/// </summary>
	public interface ITendonSourceGeometrySpanPointRadius : ITendonSourceGeometrySpanPoint
	{
		double MinRadius { get; set; }
		double StraightLengthLeft { get; set; }
		double StraightLengthRight { get; set; }
	}
}
