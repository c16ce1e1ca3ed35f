namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D;
  using GALVENO.StructModel.Structure;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="StrategyPolylineCssComplete"/>.
  /// </summary>
  public interface ICssCompleteDrawStrategyData : ICssOutlineDrawStrategyData, IInternalNodesDrawStrategyData
  {
    /// <summary>
    /// Gets web opening count.
    /// </summary>
    int WebOpeningCount { get; }

    /// <summary>
    /// Read all web openings on cross-section
    /// </summary>
    void ReadWebOpeningsOnBeam();

    /// <summary>
    /// Get the shape of the web opening of the given index as either a circular or rectangular shape.
    /// </summary>
    WebOpeningShape GetWebOpeningShape(int index);

    /// <summary>
    /// Gets the X position of the web opening of the given index along the beam.
    /// </summary>
    IPointOnLine GetWebOpeningXPosition(int index);

    /// <summary>
    /// Gets the distance from the web centre line to the centre of the web opening of the given index
    /// </summary>
    double GetWebOpeningExcentricityZ(int index);

    /// <summary>
    /// Gets the width of the rectangular web opening of the given index
    /// </summary>
    double GetWebOpeningWidth(int index);

    /// <summary>
    /// Gets the height of the rectangular web opening of the given index
    /// </summary>
    double GetWebOpeningHeight(int index);

    /// <summary>
    /// Gets the radius of the circular web opening of the given index
    /// </summary>
    double GetWebOpeningRadius(int index);
  }

  /// <summary>
  /// Cross-section data that also supplies a local coordinate system, reference lines, and indexed
  /// openings and dapped ends. Indexes passed to GetOpeningPolyline and GetDappedEndPolyline are
  /// expected to run from zero to OpeningCount and DappedEndCount minus one respectively.
  /// </summary>
  public interface ICssCompleteDrawStrategyDataDRD : ICssOutlineDrawStrategyData, IInternalNodesDrawStrategyData, ILCSDrawStrategyData
  {
    /// <summary>
    /// Gets polylines defining reference lines on the cross-section.
    /// </summary>
    System.Collections.Generic.IList<IPolyLine3D> ReferenceLines { get; }

    /// <summary>
    /// Gets polyline length.
    /// </summary>
    double PolylineLength { get; }

    /// <summary>
    /// Gets openings count.
    /// </summary>
    int OpeningCount { get; }

    /// <summary>
    /// Gets the dapped end count.
    /// </summary>
    int DappedEndCount { get; }

    /// <summary>
    /// Gets the openings polyline.
    /// </summary>
    PolyLine3D GetOpeningPolyline(int index);

    /// <summary>
    /// Gets the dapped end polyline.
    /// </summary>
    PolyLine3D GetDappedEndPolyline(int index);
  }
}
