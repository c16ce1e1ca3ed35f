/*
 * Holds a 2D point type and a polyline, which is a start point plus ordered segments serialized
 * polymorphically through SegmentConverter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace PrideZa.UserMprl.CssData;


public record Point2D(double X, double Y)
{
    public static readonly Point2D Zero = new(0, 0);
}


public class Polyline
{
    public required Point2D StartPoint { get; init; }

    [JsonConverter(typeof(InterfaceListConverter<ISegment, SegmentConverter>))]
    public required List<ISegment> Segments { get; init; }

    [SetsRequiredMembers]
    public Polyline(Point2D startPoint, List<ISegment> segments)
    {
        StartPoint = startPoint;
        Segments = segments;
    }

    /// <summary>
    /// This single instance is shared, and its Segments list is mutable, so any change to it
    /// affects every user.
    /// </summary>
    public static readonly Polyline Empty = new Polyline(Point2D.Zero, new List<ISegment>());
}
