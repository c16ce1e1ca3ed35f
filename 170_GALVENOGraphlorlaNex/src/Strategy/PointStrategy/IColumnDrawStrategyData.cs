/*
 * Column drawing data on top of point data: cross-section polylines, height and an Upwards flag,
 * plus a capital and a drop panel, each with an Exists flag and its own dimensions.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface IColumnDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
  {
    double CapitalBredth { get; }
    bool CapitalExists { get; }
    double CapitalHeight { get; }
    double CapitalLength { get; }
    double CapitalOffset { get; }
    /// <summary>
    /// A list of polylines, so one cross section can hold several outlines.
    /// </summary>
    IList<IPolyLine3D> CrossSection { get; }
    double Height { get; }
    bool Upwards { get; }
    bool DropPanelExists { get; }
    double DropPanelLength { get; }
    double DropPanelWidth { get; }
    double DropPanelThickness { get; }
  }
}
