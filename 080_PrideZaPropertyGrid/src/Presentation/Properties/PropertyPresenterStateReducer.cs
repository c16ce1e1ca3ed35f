/*
 * Applies presenter actions to a property state and forwards each one to the property's actions.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using PrideZa.PropertyGrid.Core.Properties;

	internal class PropertyPresenterStateReducer<T>
	{
		private readonly IPropertyActions<T> _propertyActions;

		internal PropertyPresenterStateReducer(IPropertyActions<T> propertyActions)
		{
			_propertyActions = propertyActions;
		}

		/// <summary>
		/// Actions of any other type, including a value change of a different T, return the state
		/// unchanged and forward nothing.
		/// </summary>
		public PropertyPresenterState<T> Invoke(PropertyPresenterState<T> state, object action)
		{
			switch (action)
			{
				case PropertyValueChangedAction<T> valueChanged:
				{
					var value = valueChanged.Value;

					// When UpdateValue is false, the local state stays as it was. The change still
					// goes to the property actions, and the next broadcast from the store is what
					// refreshes the state.
					if (valueChanged.UpdateValue)
					{
						state = state.WithPropertyValue(state.PropertyValue.WithValue(value));
					}

					_propertyActions.ValueChanged(value, valueChanged.ForceAnnounce);
					break;
				}

				case PropertyValuesChangedAction<T> valuesChanged:
				{
					var values = valuesChanged.Values;

					if (valuesChanged.UpdateValue)
					{
						state = state.WithPropertyValue(state.PropertyValue.WithValues(values));
					}

					_propertyActions.ValuesChanged(values, valuesChanged.ForceAnnounce);
					break;
				}

				// Validation is only forwarded and does not change the returned state.
				case PropertyValidatedAction validated:
				{
					_propertyActions.ValidationChanged(validated.Validation);
					break;
				}
			}

			return state;
		}
	}
}
