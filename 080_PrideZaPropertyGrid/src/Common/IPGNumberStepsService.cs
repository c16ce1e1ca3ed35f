using System.Collections.Generic;
using SyneLin.Common;

namespace PrideZa.PropertyGrid.Common
{
    /// <summary>
    /// Registry of numeric step bundles, picked by value type and unit type.
    /// </summary>
    public interface IPGNumberStepsService
    {
        IPGNumericStepsBundle<TType> GetStepsBundle<TType>(TypeUnit typeUnit) where TType : struct;

        void Register<TType>(IPGNumericStepsBundle<TType> bundle) where TType : struct;
    }

    /// <summary>
    /// Small and large steps per unit symbol for a set of unit types, with optional limits.
    /// </summary>
    public interface IPGNumericStepsBundle<T> where T : struct
    {
        int Priority { get; }

        IEnumerable<TypeUnit> UnitTypes { get; }

        T? MaxValue { get; }

        T? MinValue { get; }

        ConstantPGNumericSteps<T> GetSteps(string unit);
    }

    public interface IPGNumericStepsBundleBuilder<T> where T : struct
    {
        IPGNumericStepsBundle<T> Build();

        IPGNumericStepsBundleBuilder<T> WithMaxValue(T maxValue);

        IPGNumericStepsBundleBuilder<T> WithMinValue(T minValue);

        IPGNumericStepsBundleBuilder<T> WithPriority(int priority);

        IPGNumericStepsBundleBuilder<T> WithUnits(ICollection<string> units, T smallStep, T largeStep);
    }

    /// <summary>
    /// Gives the value one step above or below a value (a small or a large step); false when there
    /// is no such step.
    /// </summary>
    public interface IPGNumberStepsProvider<T> where T : struct
    {
        bool TryGetNextValue(T currentValue, out T newValue, bool largeStep = false);

        bool TryGetPreviousValue(T currentValue, out T newValue, bool largeStep = false);
    }

    /// <summary>
    /// The unit a steps provider steps in: the number editors tell it the property's unit type and
    /// symbol, whatever its value type.
    /// </summary>
    public interface IUnitBasedPGNumberStepsProviderBase
    {
        void UpdateUnitType(TypeUnit typeUnit, string unitSymbol);

        void UpdateUnitSymbol(string unitSymbol);
    }

    /// <summary>
    /// Steps a numeric value by the increments of the current unit.
    /// </summary>
    public interface IUnitBasedPGNumberStepsProvider<T> : IPGNumberStepsProvider<T>, IUnitBasedPGNumberStepsProviderBase where T : struct
    {
    }
}
