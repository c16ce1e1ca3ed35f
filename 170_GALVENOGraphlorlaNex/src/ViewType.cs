/*
 * Standard views: six side views plus isometric, dimetric and trimetric.
 */
namespace GALVENO.GraphlorlaNex
{
  public enum ViewType
  {
    Front,
    Right,
    Rear,
    Left,
    Top,
    Bottom,
    Isometric,
    Dimetric,
    Trimetric
  }
}
