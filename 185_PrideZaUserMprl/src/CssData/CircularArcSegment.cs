/*
 * Arc path segment: a radius, the two arc flags held as doubles, and an end point.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;


namespace PrideZa.UserMprl.CssData;
public record class CircularArcSegment(double Radius, double LargeArcFlag, double SweepFlag, Point2D EndPoint) : ISegment;
