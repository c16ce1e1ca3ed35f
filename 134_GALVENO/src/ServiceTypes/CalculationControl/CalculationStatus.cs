namespace GALVENO.ServiceTypes.CalculationControl
{
  /// <summary>
  /// Status of calculation.
  /// </summary>
  public enum CalculationStatus { NotStarted, InProgress, SuccessfulyFinished, Cancelled }
}
