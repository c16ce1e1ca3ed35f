namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D; 
  using System.Collections.Generic;
  /// <summary>
  /// Type of the block reference.
  /// </summary>
  public enum BlockReferenceIdent
  {
    /// <summary>
    /// Longitudinal bar. Together with the other members, this value is the key into
    /// ReinforcementAssemblyIdents, and each key holds at most one string.
    /// </summary>
    Bar,
    /// <summary>
    /// Stirrup bar; the choice between this value and Bar matches the Stirrup flag of the assembly.
    /// </summary>
    BarStirrup,
    /// <summary>
    /// Bar of the current design situation, matching Current set to true rather than the main
    /// situation.
    /// </summary>
    BarCurrent
  }

  /// <summary>
  /// Interface describing data required to draw an reinforcement assembly.
  /// </summary>
  public interface IReinforcement3DAssemblyStrategyData : IDrawStrategyData, IPolylineDrawStrategyData
  {
    /// <summary>
    /// Reinforcement diameters of single bars.
    /// </summary>
    IList<double> diameterList { get; }

    /// <summary>
    /// Polylines, that represent reinforcement rebars.
    /// </summary>
    IList<IRebarGeometry> polylineList { get; }

    /// <summary>
    /// Unique reinforcement identifier.
    /// </summary>
    int OpId { get; }

    /// <summary>
    /// Whether rebar belongs to main (false) or current (true) design situation.
    /// </summary>
    bool Current { get; }

    /// <summary>
    /// Wheter stirrup or longitudinal bar.
    /// </summary>
    bool Stirrup { get; }

    /// <summary>
    /// Whether the polyline should be labelled.
    /// </summary>
    bool AddLabel { get; }

    /// <summary>
    /// Label location.
    /// </summary>
    IPoint3D LabelPoint { get; }
  }


  /// <summary>
  /// Interface describing data required to draw an reinforcement assembly.
  /// </summary>
  public interface IReinforcementAssemblyStrategyData : IDrawStrategyData, IPolylineDrawStrategyData
  {
    /// <summary>
    /// Reinforcement diameters of single bars.
    /// </summary>
    IList<double> diameterList { get; }

    /// <summary>
    /// Polylines, that represent reinforcement rebars.
    /// </summary>
    IList<IPolyLine3D> polylineList { get; }

    /// <summary>
    /// Unique reinforcement identifier.
    /// </summary>
    int OpId { get; }

    /// <summary>
    /// Whether rebar belongs to main (false) or current (true) design situation.
    /// </summary>
    bool Current { get; }

    /// <summary>
    /// Wheter stirrup or longitudinal bar.
    /// </summary>
    bool Stirrup { get; }

    /// <summary>
    /// Whether the polyline should be labelled.
    /// </summary>
    bool AddLabel { get; }

    /// <summary>
    /// Label location.
    /// </summary>
    IPoint3D LabelPoint { get; }

    /// <summary>
    /// Gets block references assigned directly to line enquiry. Value is key-value pair where key is type of the block reference, accessor
    /// is chosen based on cross section component position name.
    /// </summary>
    IDictionary<BlockReferenceIdent, string> ReinforcementAssemblyIdents { get; }
  }
}
