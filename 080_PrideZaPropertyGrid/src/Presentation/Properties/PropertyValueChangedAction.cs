/*
 * Requests a single-value change. By default it neither forces an announcement nor updates the
 * local presenter state.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	public class PropertyValueChangedAction<T>
	{
		public T Value { get; }

		public bool ForceAnnounce { get; }

		public bool UpdateValue { get; }

		public PropertyValueChangedAction(T value, bool forceAnnounce = false, bool updateValue = false)
		{
			Value = value;
			ForceAnnounce = forceAnnounce;
			UpdateValue = updateValue;
		}
	}
}
