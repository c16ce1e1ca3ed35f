/*
 * Defines the parameter key under which WithCurrencyUnitSymbol stores the payload that
 * CurrencyUnitSymbolMutator looks up.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.ConnectionSharedSettings.UI.Mutators
{
	public static class CurrencyUnitSymbolParameters
	{
		public static readonly Parameter<CurrencyUnitSymbolPayload> CurrencyUnitSignPayload =
			new Parameter<CurrencyUnitSymbolPayload>("currency_unit_sign_payload");
	}
}
