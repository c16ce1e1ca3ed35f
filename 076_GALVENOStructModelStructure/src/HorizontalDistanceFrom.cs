namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Where the horizontal distance of a span point is measured from: the start of the span, its
	/// centre or its end. The span files of different versions name the same three places
	/// differently; each name stands for the same value.
	/// </summary>
	public enum HorizontalDistanceFrom
	{
		StartPoint,
		SpanCenter,
		EndPoint,
		Start = StartPoint,
		Left = StartPoint,
		Middle = SpanCenter,
		MiddlePoint = SpanCenter,
		SpanMiddlePoint = SpanCenter,
		End = EndPoint,
	}
}
