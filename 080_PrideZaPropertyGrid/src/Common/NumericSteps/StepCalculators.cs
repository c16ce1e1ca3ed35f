namespace PrideZa.PropertyGrid.Common.NumericSteps
{
    /// <summary>
    /// Arithmetic that the numeric steps need for one value type.
    /// </summary>
    public interface IStepCalculator<T> where T : struct
    {
        T Add(T value, T step);

        T Subtract(T value, T step);

        int Compare(T first, T second);

        /// <summary>
        /// The lowest value of the type: the bound of a number editor that is given none.
        /// </summary>
        T DefaultMinValue { get; }

        /// <summary>
        /// The highest value of the type.
        /// </summary>
        T DefaultMaxValue { get; }
    }

    public sealed class IntStepCalculator : IStepCalculator<int>
    {
        public int Add(int value, int step) => value + step;

        public int Subtract(int value, int step) => value - step;

        public int Compare(int first, int second) => first.CompareTo(second);

        public int DefaultMinValue => int.MinValue;

        public int DefaultMaxValue => int.MaxValue;
    }

    public sealed class DoubleStepCalculator : IStepCalculator<double>
    {
        public double Add(double value, double step) => value + step;

        public double Subtract(double value, double step) => value - step;

        public int Compare(double first, double second) => first.CompareTo(second);

        public double DefaultMinValue => double.MinValue;

        public double DefaultMaxValue => double.MaxValue;
    }
}
