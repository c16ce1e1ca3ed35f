/*
 * Multi-value form of the value change action. The values list is required, and by default the
 * local state is not updated.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Utils;

	public class PropertyValuesChangedAction<T>
	{
		public IReadOnlyList<T> Values { get; }

		public bool ForceAnnounce { get; }

		public bool UpdateValue { get; }

		public PropertyValuesChangedAction(IReadOnlyList<T> values, bool forceAnnounce = false, bool updateValue = false)
		{
			Ensure.NotNull(values, nameof(values));

			Values = values;
			ForceAnnounce = forceAnnounce;
			UpdateValue = updateValue;
		}
	}
}
