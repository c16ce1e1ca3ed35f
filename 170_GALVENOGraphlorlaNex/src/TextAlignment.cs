/*
 * Text anchor: bottom, baseline, middle or top row, each left, center or right, giving twelve
 * values.
 */
namespace GALVENO.GraphlorlaNex
{
  public enum TextAlignment
  {
    BottomLeft,
    BottomCenter,
    BottomRight,
    BaselineLeft,
    BaselineCenter,
    BaselineRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    TopLeft,
    TopCenter,
    TopRight
  }
}
