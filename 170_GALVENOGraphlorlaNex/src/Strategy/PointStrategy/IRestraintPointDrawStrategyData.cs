using System.Collections.Generic;

using GALVENO.StructModel.Structure;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  /// <summary>
  /// Interface describing data required to draw a restraint point.
  /// </summary>
  public interface IRestraintPointDrawStrategyData : IPointDrawStrategyData
  {
    /// <summary>
    /// Gets a value representing the restraint's orientation.
    /// </summary>
    LTBRestraintOrientation Orientation { get; }

    /// <summary>
    /// Gets radius of arrow arch.
    /// </summary>
    double Radius { get; }

    /// <summary>
    /// Gets out-of-plane length of drawn restraint.
    /// </summary>
    double Length { get; }

    /// <summary>
    /// Gets list of polylines representing cross section of restrained member.
    /// </summary>
    IList<Geometry3D.IPolyLine3D> Member1DCrossSection { get; }

    /// <summary>
    /// Gets if the restraint is reppeted.
    /// </summary>
    bool IsRepeated { get; }

    /// <summary>
    /// Gets number of representation in one direction.
    /// </summary>
    int RepeatN { get; }

    /// <summary>
    /// Gets if the restraint is distributed over the whole member.
    /// </summary>
    bool IsDistributed { get; }
    /// <summary>
    /// Distance between restraint arrows along member axis.
    /// </summary>
    double Distance { get; }
    /// <summary>
    /// Type of restraint
    /// </summary>
    LTBRestraintType RestraintType { get; }
    /// <summary>
    /// LTB Restrained member
    /// </summary>
    GALVENO.StructModel.Structure.IMember1D RestrainedMember { get; }
  }
}
