using GALVENO.Results;
using GALVENO.Results.Checks;
using System;
using System.Xml.Serialization;
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
  /// <summary>
  /// The results designed for EC2.
  /// </summary>
  [Serializable]
  public class ResLongthermLossesEC2 : ResLongthermLosses, IResLongthermLossesEC2
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ResLongthermLossesEC2"/> class.
    /// </summary>
    public ResLongthermLossesEC2()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResLongthermLossesEC2"/> class.
    /// </summary>
    /// <param name="calculatorId">
    /// Id of the calculator that was used.
    /// </param>
    public ResLongthermLossesEC2(Guid calculatorId)
    {
      // Stores which calculator produced these long-term loss results. The parameterless
      // constructor leaves this id unset, so deserialized or default-built instances carry no
      // calculator id unless one is stored.
      this.CalculatorId = calculatorId;
    }
  }
}
