/*
 * Computes increments and decrements of a numeric value from the step sizes configured for the
 * current unit. UpdateUnitType picks a bundle for a unit type from the service, and
 * UpdateUnitSymbol picks that bundle's steps for a symbol. TryGetNextValue and TryGetPreviousValue
 * then add or subtract through a type-specific calculator, using the cached bundle and steps, and
 * refuse results beyond the bundle's bounds.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Common.NumericSteps;

namespace PrideZa.PropertyGrid.Controls
{
  public class UnitBasedNumberStepsProvider<T> : IUnitBasedPGNumberStepsProvider<T>
    where T : struct
  {
    private readonly IPGNumberStepsService _numberStepsService;
    private TypeUnit _unitType;
    private string _unitSymbol;
    private readonly IStepCalculator<T> _calculator;
    private IPGNumericStepsBundle<T> _currentBundle;
    private ConstantPGNumericSteps<T> _currentSteps;

    public UnitBasedNumberStepsProvider(IPGNumberStepsService numberStepsService)
    {
      _calculator = Calculators.GetInstance<T>();
      _numberStepsService = numberStepsService;
    }

    public void UpdateUnitType(TypeUnit typeUnit, string unitSymbol)
    {
      // A new bundle is looked up only when the unit type changes. The symbol is stored here as
      // well, so the following UpdateUnitSymbol call returns early instead of looking up the steps
      // twice.
      if (_unitType != typeUnit)
      {
        _unitType = typeUnit;
        _currentBundle = _numberStepsService.GetStepsBundle<T>(typeUnit);
        _unitSymbol = unitSymbol;
        _currentSteps = _currentBundle?.GetSteps(unitSymbol);
      }

      UpdateUnitSymbol(unitSymbol);
    }

    public void UpdateUnitSymbol(string unitSymbol)
    {
      if (_unitSymbol == unitSymbol)
      {
        return;
      }

      _unitSymbol = unitSymbol;
      // Steps for a new bundle are refreshed in UpdateUnitType; here only a symbol change refreshes
      // them.
      _currentSteps = _currentBundle?.GetSteps(unitSymbol);
    }

    public bool TryGetNextValue(T currentValue, out T newValue, bool largeStep = false)
    {
      if (_currentBundle != null && _currentSteps != null)
      {
        T steps = largeStep ? _currentSteps.LargeStep : _currentSteps.SmallStep;
        T value = _calculator.Add(currentValue, steps);

        // A bundle without MaxValue has no upper limit. Example: value 9, small step 2 and max 10
        // give 11, which is over the max, so the call returns false with newValue left at 9 rather
        // than clamped to 10.
        if (!_currentBundle.MaxValue.HasValue || _calculator.Compare(value, _currentBundle.MaxValue.Value) <= 0)
        {
          newValue = value;
          return true;
        }
      }

      // With no bundle, or no steps for the current symbol, the value comes back unchanged and
      // false is reported.
      newValue = currentValue;
      return false;
    }

    public bool TryGetPreviousValue(T currentValue, out T newValue, bool largeStep = false)
    {
      if (_currentBundle != null && _currentSteps != null)
      {
        T steps = largeStep ? _currentSteps.LargeStep : _currentSteps.SmallStep;
        T value = _calculator.Subtract(currentValue, steps);

        // This mirrors the upper check: a result equal to MinValue is allowed, and anything below
        // it is refused.
        if (!_currentBundle.MinValue.HasValue || _calculator.Compare(value, _currentBundle.MinValue.Value) >= 0)
        {
          newValue = value;
          return true;
        }
      }

      newValue = currentValue;
      return false;
    }
  }
}
