/*
 * Fills in a currency unit symbol for each grid property that carries the currency payload.
 * IsEnabled reports whether any property has that payload. Mutate runs the payload's function on
 * the first context object of the payload's target type and stores the result under
 * CostParameters.CurrencyUnitSymbol.
 */
using System.Linq;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Common;
using PrideZa.Diagnostics;
using System;

namespace PrideZa.ConnectionSharedSettings.UI.Mutators
{
	public class CurrencyUnitSymbolMutator : ValuesUpdatedMutator
	{
		readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("connectionsharedsettings.ui.mutators.currencyunitsymbolmutator");

		public override bool IsEnabled(IPropertyServiceContext context)
		{
			var canExecute = context.Properties.Select(x => x.Value)
				.Any(x => x.Parameters.Contains(CurrencyUnitSymbolParameters.CurrencyUnitSignPayload));

			_logger.LogTrace($"IsEnabled: {canExecute}");
			return canExecute;
		}

		protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
		{
			var output = new PropertyMutatorOutput();

			foreach (var item in context.Properties)
			{
				var parameters = item.Value.Parameters;

				// Properties without the payload are left out of the output.
				if (!parameters.TryGet(CurrencyUnitSymbolParameters.CurrencyUnitSignPayload, out CurrencyUnitSymbolPayload payload))
					continue;

				var targetType = payload.Target;
				var predicate = payload.Predicate;

				// If no object matches, null is passed, and a payload built by
				// WithCurrencyUnitSymbol then returns an empty string.
				var objForConfig = context.Objects
					.Where(x => targetType.IsInstanceOfType(x)).FirstOrDefault();

				var caption = predicate.Invoke(objForConfig);

				parameters = parameters.Set(CostParameters.CurrencyUnitSymbol, caption);
				output.Modify(item.Key, parameters);
			}

			return output;
		}
	}
}
