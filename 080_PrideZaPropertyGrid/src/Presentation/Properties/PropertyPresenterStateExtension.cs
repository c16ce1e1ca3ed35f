/*
 * Projects a presenter state to another value type while keeping its parameters and validation
 * errors.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Utils;

	public static class PropertyPresenterStateExtension
	{
		public static PropertyPresenterState<TOut> Select<TIn, TOut>(
			this PropertyPresenterState<TIn> state,
			Func<TIn, TOut> selector)
		{
			Ensure.NotNull(selector, nameof(selector));

			// The value's own Select applies the selector. The state itself is rebuilt through
			// WithPropertyValue.
			return state.WithPropertyValue(state.PropertyValue.Select(selector));
		}
	}
}
