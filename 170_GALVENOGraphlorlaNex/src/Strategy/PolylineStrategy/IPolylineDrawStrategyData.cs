namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// Data of an item drawn along a polyline: the polyline, and the offset, rotation and scale of
  /// what is drawn at the ends of its segments.
  /// </summary>
  public interface IPolylineDrawStrategyData : IDrawStrategyData
  {
    /// <summary>
    /// The polyline the item is drawn along.
    /// </summary>
    IPolyLine3D Polyline { get; }

    /// <summary>
    /// Offset of the drawing at the begin (or end) of the segment of the given index.
    /// </summary>
    Vector3D GetOffset(int index, bool begin);

    /// <summary>
    /// Rotation about the polyline at the begin (or end) of the segment of the given index.
    /// </summary>
    double GetRotation(int index, bool begin);

    double ScaleY { get; }

    double ScaleZ { get; }

    /// <summary>
    /// Length left undrawn at the begin of the polyline.
    /// </summary>
    double OffsetBegin { get; }

    /// <summary>
    /// Length left undrawn at the end of the polyline.
    /// </summary>
    double OffsetEnd { get; }
  }
}
