namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  /// <summary>
  /// Receiver of polygons produced while splitting a region into isobands.
  /// </summary>
  internal interface IIsobandSink
  {
    /// <summary>
    /// Starts a new polygon belonging to the given isoband.
    /// </summary>
    /// <param name="band">The isoband of the polygon.</param>
    void BeginPolygon(Isoband band);

    /// <summary>
    /// Adds a vertex to the current polygon.
    /// </summary>
    void AddVertex(double x, double y, double z);

    /// <summary>
    /// Finishes the current polygon.
    /// </summary>
    void EndPolygon();
  }
}
