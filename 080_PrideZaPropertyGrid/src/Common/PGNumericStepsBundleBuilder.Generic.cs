/*
 * Collects constant small and large step pairs per unit string, plus optional min, max and
 * priority, through chained calls that each return the same builder. Build then hands the unit
 * types, the collected steps and those limits to a new PGNumericStepsBundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Common;
using PrideZa.Diagnostics;

namespace PrideZa.PropertyGrid.Common;

public class PGNumericStepsBundleBuilder<T> : IPGNumericStepsBundleBuilder<T> where T : struct
{
    private T? _minValue;
    private T? _maxValue;
    private int? _priority;
    private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("pg.common.numericstepsbuilder");

    private readonly IReadOnlyList<TypeUnit> _unitTypes;

    /// <summary>
    /// Keyed by unit, so each unit holds one step pair across all WithUnits calls.
    /// </summary>
    private readonly Dictionary<string, ConstantPGNumericSteps<T>> _steps = new();

    public PGNumericStepsBundleBuilder(IEnumerable<TypeUnit> typeUnits)
    {
        _unitTypes = typeUnits.ToList();
    }

    public IPGNumericStepsBundle<T> Build()
    {
        // Priority falls back to int.MaxValue when WithPriority was never called; unset min and
        // max stay null.
        return new PGNumericStepsBundle<T>(_unitTypes, _steps.Values, _priority ?? int.MaxValue, _minValue, _maxValue);
    }

    public IPGNumericStepsBundleBuilder<T> WithMaxValue(T maxValue)
    {
        _maxValue = maxValue;
        return this;
    }

    public IPGNumericStepsBundleBuilder<T> WithMinValue(T minValue)
    {
        _minValue = minValue;
        return this;
    }

    public IPGNumericStepsBundleBuilder<T> WithPriority(int priority)
    {
        _priority = priority;
        return this;
    }

    public IPGNumericStepsBundleBuilder<T> WithUnits(ICollection<string> units, T smallStep, T largeStep)
    {
        // A unit already registered by an earlier call throws before anything is added, leaving
        // existing entries unchanged.
        if (units.Any(_steps.ContainsKey))
        {
            throw new InvalidOperationException(
                "Registering duplicate units to one PGNumericStepsBundle. Those will be overriden by the new ones.");
        }

        // Repeats within one call only log a warning and are collapsed, so ["mm","mm","cm"]
        // registers "mm" and "cm" once each.
        if (units.GroupBy(e => e).Any(e => e.Count() > 1))
        {
            _ideaLogger.LogWarning("Registering duplicate units in IEnumerable<string> units parameter in WithUnits method");
            units = units.Distinct().ToList();
        }
        
        foreach (string unit in units)
        {
            _steps[unit] = new ConstantPGNumericSteps<T>(unit, smallStep, largeStep);
        }

        return this;
    }
}
