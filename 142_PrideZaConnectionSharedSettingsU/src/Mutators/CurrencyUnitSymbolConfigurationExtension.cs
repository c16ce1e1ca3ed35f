/*
 * Registers on a property configuration a factory for a payload that pairs TType with a function
 * that turns an object into a currency symbol.
 */
using System;
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.ConnectionSharedSettings.UI.Mutators
{
	public static class CurrencyUnitSymbolConfigurationExtension
	{
		public static PropertyConfiguration<TType> WithCurrencyUnitSymbol<TType>(this PropertyConfiguration<TType> configuration, Func<TType, string> predicate)
		{
			configuration.WithParameter(CurrencyUnitSymbolParameters.CurrencyUnitSignPayload, () =>
				new CurrencyUnitSymbolPayload(typeof(TType), instance =>
				{
					if (instance is TType typedInstance)
						return predicate.Invoke(typedInstance);

					// Objects of any other type, including null, yield an empty symbol.
					return string.Empty;
				}));

			return configuration;
		}
	}
}
