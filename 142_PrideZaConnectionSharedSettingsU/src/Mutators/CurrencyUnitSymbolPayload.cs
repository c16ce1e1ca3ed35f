using System;

namespace PrideZa.ConnectionSharedSettings.UI.Mutators
{
    /// <summary>
    /// Class intended for IPropertiesMutator implementation payloads to accomodate for custom currency symbol placement based on type.
    /// </summary>
    public sealed class CurrencyUnitSymbolPayload
    {
        /// <summary>
        /// Gets the target <see cref="Type"/> for which the <see cref="Predicate"/> is applied.
        /// </summary>
        public Type Target { get; }

        /// <summary>
        /// Gets function to get <see cref="string"/> value of the currency symbol.
        /// </summary>
        public Func<object, string> Predicate { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyUnitSymbolPayload"/> class.
        /// </summary>
        public CurrencyUnitSymbolPayload(Type target, Func<object, string> predicate)
        {
            // Both values are stored as given with no null check, so a caller that passes null
            // gets null back from Target or Predicate.
            Target = target;
            Predicate = predicate;
        }
    }
}
