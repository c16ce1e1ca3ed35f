using System;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
  /// <summary>
  /// Initial result of cross section.
  /// </summary>
  [Serializable]
  public class ResInitialStateOfCrossSectionEc2 : ResInitialStateOfCrossSection
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="T:ResInitialStateOfCrossSectionEc2"/> class.
    /// </summary>
    public ResInitialStateOfCrossSectionEc2()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ResInitialStateOfCrossSectionEc2"/> class.
    /// </summary>
    /// <param name="calculatorId">Id of the calculator that was used.</param>
    public ResInitialStateOfCrossSectionEc2(Guid calculatorId)
    {
      // Only the calculator id is recorded here. All other state inherited from the base class
      // keeps its defaults until the calculation fills it in.
      this.CalculatorId = calculatorId;
    }
  }
}
