/*
 * Straight path segment defined only by its end point.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

namespace PrideZa.UserMprl.CssData;
public record class LineSegment(Point2D EndPoint) : ISegment;
