namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Windows.Media;
  using GALVENO.StructModel.Libraries.CrossSection;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="StrategyPolylineCssComplete"/>.
  /// </summary>
  public interface ICssOutlineDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets CS element relevant for polyline by its index.
    /// </summary>
    ICrossSection GetCrossSectionAtElement(int index, bool begin);

    /// <summary>
    /// Gets info whether polyline represent tapered element.
    /// </summary>
    bool IsTaperedElement(int index);

    /// <summary>
    /// Gets component fill color.
    /// </summary>
    Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent);
  }
}
