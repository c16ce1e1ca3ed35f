/*
 * Per-type set of step definitions looked up by unit symbol. It also carries the unit types it
 * serves, a selection priority and optional lower and upper bounds.
 */
using SyneLin.Common;
using PrideZa.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace PrideZa.PropertyGrid.Common
{
  public class PGNumericStepsBundle<T> : IPGNumericStepsBundle<T> where T : struct
  {
    static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("pg.common.numericstepsbundle");

    private Dictionary<string, ConstantPGNumericSteps<T>> _steps;

    public int Priority { get; }

    public IEnumerable<TypeUnit> UnitTypes { get; }
    public T? MaxValue { get; }
    public T? MinValue { get; }

    public PGNumericStepsBundle(IEnumerable<TypeUnit> unitTypes, IEnumerable<ConstantPGNumericSteps<T>> pGSteps, int priority, T? minValue, T? maxValue)
    {
      UnitTypes = unitTypes;
      // ToDictionary throws when two steps share a Unit, so each symbol must appear only once per
      // bundle.
      _steps = pGSteps.ToDictionary(e => e.Unit);
      Priority = priority;
      MaxValue = maxValue;
      MinValue = minValue;
    }

    public ConstantPGNumericSteps<T> GetSteps(string unit)
    {
      if (_steps.TryGetValue(unit, out var steps))
      {
        return steps;
      }
      // An unknown symbol logs a warning and returns null. The step provider treats null as no
      // stepping available.
      ideaLogger.LogWarning("'PGNumericStepsBundle<{TypeUnit}>': unit '{unit}' not defined", typeof(T).Name, unit);
      return null;
    }
  }
}
