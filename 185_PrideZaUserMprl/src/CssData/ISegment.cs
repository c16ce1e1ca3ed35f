namespace PrideZa.UserMprl.CssData;

/// <summary>
/// A segment of a polyline that goes on from the end of the previous one (LineSegment,
/// CircularArcSegment); written to JSON with its type name by SegmentConverter.
/// </summary>
public interface ISegment
{
}
