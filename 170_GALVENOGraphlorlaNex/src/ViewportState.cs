/*
 * Viewport modes, each a distinct bit: 1, 2, 4 and 8.
 */
namespace GALVENO.GraphlorlaNex
{
  public enum ViewportState
  {
    SelectionMode = 0x0001,
    InputMode = 0x0002,
    EditMode = 0x0004,
    ManipulateMode = 0x0008
  }
}
