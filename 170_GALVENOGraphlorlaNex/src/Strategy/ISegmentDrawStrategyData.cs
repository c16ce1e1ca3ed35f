/*
 * Segment drawing data: an ISegment3D edge with settable line pattern, float thickness, and circle
 * and highlight flags.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy
{
  public interface ISegmentDrawStrategyData : IDrawStrategyData
  {
    ISegment3D EdgeSegment { get; set; }
    LinePattern LineStyle { get; set; }
    float LineThickness { get; set; }
    bool IsCircle { get; set; }
    bool IsHighlightLine { get; set; }
  }
}
