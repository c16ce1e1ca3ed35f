/*
 * Presenter-facing store for one property. It relays property states from the core store after
 * converting them to typed presenter states. Dispatched actions go through the reducer, which
 * forwards them to the property's actions. Consecutive duplicate states from the source are
 * dropped before conversion.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System;
	using System.Reactive.Linq;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Core;
	using PrideZa.PropertyGrid.Core.Properties;
	using PrideZa.PropertyGrid.Utils;

	internal class PropertyPresenterStore<T> : RelayStore<PropertyState, PropertyPresenterState<T>>, IPropertyPresenterStore<T>
	{
		private readonly PropertyPresenterStateReducer<T> _reducer;

		public IPropertyPresenterActions Actions { get; }

		internal PropertyPresenterStore(IPropertyStore<T> store)
			: base(store.DistinctUntilChanged())
		{
			_reducer = new PropertyPresenterStateReducer<T>(store.Actions);
			// Seeds the state from the store's current value, so a presenter has a state before
			// the first broadcast arrives.
			this.State = ConvertState(store.State);
			this.Actions = new PropertyPresenterActions<T>(store.Actions);
		}

		public void Dispatch(object action)
		{
			Ensure.NotNull(action, nameof(action));

			// The reducer's returned state becomes the local state; later broadcasts refresh it again.
			this.State = _reducer.Invoke(this.State, action);
		}

		protected override void OnReceived(PropertyState state)
		{
			this.Broadcast(ConvertState(state));
		}

		/// <summary>
		/// Throws when the property's value is not a PropertyValue&lt;T&gt;. That happens when T
		/// differs from the type the store actually holds.
		/// </summary>
		private static PropertyPresenterState<T> ConvertState(PropertyState propertyState)
		{
			if (propertyState.Value is not PropertyValue<T> valueOfT)
			{
				throw new InvalidOperationException();
			}

			var parameters = propertyState.Parameters;
			return new PropertyPresenterState<T>(valueOfT, parameters, propertyState.Validation.ToValidationResult().Errors);
		}
	}
}
