/*
 * Stroke pattern used by lines, arcs, circles, paths and segment drawing data.
 */
namespace GALVENO.GraphlorlaNex
{
  public enum LinePattern
  {
    Continues,
    Dashed,
    Dotted,
    DashDot
  }
}
