using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D;
  using GALVENO.StructModel.Structure;

  /// <summary>
  /// Interface describing data required to draw a restraint line.
  /// </summary>
  public interface IRestraintLineDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets a value representing the restraint's orientation.
    /// </summary>
    LTBRestraintOrientation Orientation { get; }

    /// <summary>
    /// Gets spacing of drawn restraints.
    /// </summary>
    double Spacing { get; }

    /// <summary>
    /// Gets radius of arrow arch.
    /// </summary>
    double Radius { get; }

    /// <summary>
    /// Gets out-of-plane length of drawn restraint.
    /// </summary>
    double Length { get; }

    /// <summary>
    /// Gets local X axis. Direction of web or flange normal.
    /// </summary>
    Vector3D LocalX { get; }

    /// <summary>
    /// Gets local Y axis.
    /// </summary>
    Vector3D LocalY { get; }

    /// <summary>
    /// Gets list of polylines representing cross section of restrained member.
    /// </summary>
    IList<IPolyLine3D> Member1DCrossSection { get; }

    /// <summary>
    /// Gets begin of restrained member.
    /// </summary>
    IPointOnLine Begin { get; }

    /// <summary>
    /// Gets end of restrained member.
    /// </summary>
    IPointOnLine End { get; }

    /// <summary>
    /// Gets LTB restrained member.
    /// </summary>
    IMember1D RestrainedMember { get; }
  }
}
