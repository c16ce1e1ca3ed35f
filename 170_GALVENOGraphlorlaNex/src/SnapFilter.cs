/*
 * Snap targets combined as bit flags; each value is a distinct power of two, so Nodes | Midpoints
 * is 12.
 */
using System;

namespace GALVENO.GraphlorlaNex
{
  [Flags]
  public enum SnapFilter
  {
    None = 0,
    Horizons = 1,
    Linegrid = 2,
    Nodes = 4,
    Midpoints = 8,
    Intersections = 16,
    ArcCenter = 32,
    PointsOnCurve = 64
  }
}
