using System;

namespace CSInfrastructure.Converters
{
    /// <summary>
    /// Moves an edge index from one numbering to another (for example from zero-based to
    /// one-based). A missing or negative index cannot be converted and gives null; callers fall
    /// back to <see cref="InvalidValue"/>.
    /// </summary>
    public sealed class EdgeIndexConverter
    {
        private readonly Func<int, int> conversion;

        public EdgeIndexConverter(Func<int, int> conversion, int invalidValue)
        {
            this.conversion = conversion ?? throw new ArgumentNullException(nameof(conversion));
            this.InvalidValue = invalidValue;
        }

        public int InvalidValue { get; }

        public int? Convert(int? index)
        {
            if (!index.HasValue || index.Value < 0)
            {
                return null;
            }

            return this.conversion(index.Value);
        }
    }
}
