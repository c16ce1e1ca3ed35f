/*
 * Carries a validation result for the reducer to forward to the property actions.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using PrideZa.PropertyGrid.DataAccess;
	using PrideZa.PropertyGrid.Utils;

	public class PropertyValidatedAction
	{
		public ValidationResult Validation { get; }

		/// <summary>
		/// With no result given, the action reports the property as valid.
		/// </summary>
		public PropertyValidatedAction()
		{
			this.Validation = ValidationResult.Valid;
		}

		public PropertyValidatedAction(ValidationResult validationResult)
		{
			Ensure.NotNull(validationResult, nameof(validationResult));

			this.Validation = validationResult;
		}
	}
}
