namespace GALVENO.GraphlorlaNex
{
  /// <summary>
  /// How a diagram is rendered. Values are explicit, so keep them fixed if they are stored.
  /// </summary>
  public enum TypeDiagram
  {
    Line = 0,
    Hatch = 1,
    Filled = 2
  }
}
