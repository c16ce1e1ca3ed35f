/*
 * Lets calculation code publish progress changes through one CalculationChanged event.
 */
namespace GALVENO.ServiceTypes.CalculationControl
{
  /// <summary>
  /// statusWhenOccured holds the status at the moment of raising, apart from the status object
  /// itself.
  /// </summary>
  public delegate void ChangedEventHandler(object sender,CalculationStatus statusWhenOccured, ICalculationStatus status, object calculatedItem);
  /// <summary>
  /// Raise changed event.
  /// </summary>
  public interface INotifyCalcChanged
  {
    event ChangedEventHandler CalculationChanged;
  }
}
