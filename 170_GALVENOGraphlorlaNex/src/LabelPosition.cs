namespace GALVENO.GraphlorlaNex
{
  /// <summary>
  /// At which ends of a grid line its label bubble is drawn.
  /// </summary>
  public enum LabelPosition
  {
    None,
    Start,
    End,
    Both
  }
}
