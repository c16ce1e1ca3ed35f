/*
 * Immutable snapshot of what a property presenter displays. Display name, tooltip, read-only and
 * visibility flags are read from the parameters once, in the constructor.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.DataAccess;
	using PrideZa.PropertyGrid.Utils;

	public sealed class PropertyPresenterState<T> : IPropertyParametersProvider
	{
		public PropertyValue<T> PropertyValue { get; }
		
		/// <summary>
		/// Not null-checked in the constructor, unlike the value and the parameters.
		/// </summary>
		public IReadOnlyList<ValidationError> ValidationErrors { get; }

		public PropertyParameters Parameters { get; }

		public string DisplayName { get; }

		public string Tooltip { get; }

		public bool IsReadOnly { get; }

		public bool IsVisible { get; }

		public PropertyPresenterState(
			PropertyValue<T> propertyValue,
			PropertyParameters parameters,
			IReadOnlyList<ValidationError> validationErrors)
		{
			Ensure.NotNull(propertyValue, nameof(propertyValue));
			Ensure.NotNull(parameters, nameof(parameters));

			PropertyValue = propertyValue;
			ValidationErrors = validationErrors;
			Parameters = parameters;

			this.DisplayName = this.Parameters.Get(PropertyParameter.DisplayName, string.Empty);

			this.Tooltip = this.Parameters.Get(PropertyParameter.LabelTooltip, string.Empty);

			// NeverReadOnly takes precedence. For example, if IsReadOnly is true and NeverReadOnly
			// is also true, the result is false.
			this.IsReadOnly = !this.Parameters.Get(PropertyParameter.NeverReadOnly, false) && this.Parameters.Get(PropertyParameter.IsReadOnly, false);

			this.IsVisible = PGVisibilityHelper.IsVisible(this.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible));
		}

		/// <summary>
		/// Goes through the constructor, so the derived flags are computed again from the same
		/// parameters. Validation errors carry over even though the value changed.
		/// </summary>
		public PropertyPresenterState<T> WithPropertyValue(PropertyValue<T> propertyValue)
		{
			return new PropertyPresenterState<T>(propertyValue, this.Parameters, this.ValidationErrors);
		}

		/// <summary>
		/// Lets the value type change while keeping the parameters and errors, which the Select
		/// extension relies on.
		/// </summary>
		public PropertyPresenterState<T2> WithPropertyValue<T2>(PropertyValue<T2> propertyValue)
		{
			return new PropertyPresenterState<T2>(propertyValue, this.Parameters, this.ValidationErrors);
		}
	}
}
