namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a characteristic point of a tendon span: a plain point, a point at a horizontal
	/// length, or a point with a radius.
	/// </summary>
	public enum SourceGeometrySpanPointType
	{
		Basic,
		HorizontalLength,
		Radius,
	}
}
