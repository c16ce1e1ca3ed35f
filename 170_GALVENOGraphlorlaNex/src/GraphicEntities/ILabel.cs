using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  /// <summary>
  /// Text label of the 3D scene, drawn at once with the others of its draw entity.
  /// </summary>
  public interface ILabel
  {
    /// <summary>
    /// When true, the label is drawn over FillColor.
    /// </summary>
    bool Fill { get; set; }

    /// <summary>
    /// Background colour of the label.
    /// </summary>
    Color FillColor { get; set; }
  }
}
