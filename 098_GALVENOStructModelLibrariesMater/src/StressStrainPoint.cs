using System;

namespace GALVENO.StructModel.Libraries.Material
{
  /// <summary>
  /// A stress-strain point of a material model, with a type that tells which known position on the
  /// curve it marks.
  /// </summary>
  public class StressStrainPoint : IStressStrainPoint
  {
    /// <summary>
    /// Initialized a new instance of the <see cref="StressStrainPoint"/> class.
    /// </summary>
    public StressStrainPoint()
    {
    }

    /// <summary>
    /// Initialized a new instance of the <see cref="StressStrainPoint"/> class, a plain point of the
    /// curve (<see cref="StressStrainPointType.Point"/>).
    /// </summary>
    /// <param name="strain">Strain</param>
    /// <param name="stress">Stress</param>
    public StressStrainPoint(double strain, double stress)
      : this(strain, stress, StressStrainPointType.Point)
    {
    }

    /// <summary>
    /// Initialized a new instance of the <see cref="StressStrainPoint"/> class.
    /// </summary>
    /// <param name="strain">Strain</param>
    /// <param name="stress">Stress</param>
    /// <param name="type">Type of the point "StressStrainPointType"</param>
    public StressStrainPoint(double strain, double stress, StressStrainPointType type)
    {
      // Strain and stress are stored as given, with no check on sign or order.
      this.Strain = strain;
      this.Stress = stress;
      this.PointType = type;
    }

    /// <summary>
    /// Gets or sets the type of the point.
    /// Known position of the points.
    /// </summary>
    public StressStrainPointType PointType { get; set; }

    /// <summary>
    /// Gets or sets the strain.
    /// </summary>
    public double Strain { get; set; }

    /// <summary>
    /// Gets or sets the stress.
    /// </summary>
    public double Stress { get; set; }
  }
}
