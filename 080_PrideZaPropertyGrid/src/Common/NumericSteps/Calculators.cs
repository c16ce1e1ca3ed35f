/*
 * A registry that maps a numeric type to its step calculator, so callers can fetch a typed
 * calculator through a type argument.
 */
namespace PrideZa.PropertyGrid.Common.NumericSteps
{
    using System;
    using System.Collections.Generic;

    public static class Calculators
    {
        public static readonly Dictionary<Type, object> calculators = new()
        {
            { typeof(int), new IntStepCalculator() },
            { typeof(double), new DoubleStepCalculator() },
        };

        public static IStepCalculator<T> GetInstance<T>() where T : struct
        {
            // Only int and double are registered, so any other T makes the dictionary lookup throw
            // KeyNotFoundException.
            return (IStepCalculator<T>)calculators[typeof(T)];
        }
    }
}
