using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.GraphicEntities
{
  /// <summary>
  /// Entity of the 3D scene: what the draw strategies make and the scene's adapters draw.
  /// </summary>
  public interface IEntity
  {
    /// <summary>
    /// Colour the entity is drawn in.
    /// </summary>
    Color Color { get; set; }

    /// <summary>
    /// The entity's own colour, which Color gets back when a colour given to the whole group is
    /// undone.
    /// </summary>
    Color EntityColor { get; set; }

    /// <summary>
    /// Colour the entity takes in the colour mode of its draw entity.
    /// </summary>
    Color Color3DMode { get; set; }

    bool EntitySelected { get; set; }

    bool EntityHighlighted { get; set; }

    /// <summary>
    /// Whether the entity may be drawn flicking.
    /// </summary>
    bool CanFlick { get; set; }

    /// <summary>
    /// The data the entity was made from (read back when the entity is picked or refreshed).
    /// </summary>
    object EntityData { get; set; }

    /// <summary>
    /// Whether a pick in the viewport can select the entity.
    /// </summary>
    bool Selectable { get; set; }

    bool Visible { get; set; }

    /// <summary>
    /// Width of the entity's lines.
    /// </summary>
    float LineWeight { get; set; }

    /// <summary>
    /// Group the entity belongs to in the scene.
    /// </summary>
    int GroupIndex { get; set; }

    /// <summary>
    /// Scales the entity by the factors along X, Y and Z.
    /// </summary>
    void Scale(double sx, double sy, double sz);
  }
}
