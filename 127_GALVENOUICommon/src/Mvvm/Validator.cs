using System.Windows.Controls;

namespace GALVENO.UI.Common.Mvvm
{
	/// <summary>
	/// Really dump composed validator acts like XAML <see cref="ValidationRule"/>, but can
	/// uphold specific validation logic if needed.
	/// The idea is to have one validator per vm and add chainable "rules" and acts like
	/// decorator to <see cref="ValidationRule"/>.
	/// </summary>
	public sealed partial class Validator
	{
		/// <summary>
		/// Holds one rule per property name.
		/// </summary>
		readonly Dictionary<string, IValidationRuleBase> rules = new();

		/// <summary>
		/// Private, so instances come only from Empty.
		/// </summary>
		Validator()
		{

		}

		/// <summary>
		/// Makes the empty validator.
		/// </summary>
		public static Validator Empty => new();

		/// <summary>
		/// Add validation rule.
		/// </summary>
		/// <param name="propertyName">The name of the validated property.</param>
		/// <param name="rule">The <paramref name="propertyName"/> validation rule.</param>
		/// <param name="onError">Raised on validation failure.</param>
		/// <returns>Provided validator for chaining purpose.</returns>
		public Validator AddRule<T>(string propertyName, Predicate<T> rule, Action<T> onError)
		{
			// Dictionary.Add throws ArgumentException if this property already has a rule.
			rules.Add(propertyName, new ValidationRule<T>(rule, onError));
			return this;
		}

		/// <summary>
		/// Clears all validation rules.
		/// </summary>
		public void Clear()
		{
			rules.Clear();
		}

		/// <summary>
		/// Performs data validation for specific property
		/// </summary>
		public ValidationResult Validate<T>(string propertyName, T value)
		{
			var valid = true;
			// A property without a rule always validates.
			if (rules.TryGetValue(propertyName, out var baseRule))
			{
				// T must match the type given to AddRule. Otherwise the cast yields null and the
				// next line throws NullReferenceException.
				var rule = (baseRule as ValidationRule<T>)!;

				if (!rule.Rule(value))
				{
					rule.OnError?.Invoke(value);
					valid = false;
				}
			}

			// The error content is always null; failure details reach the caller only through
			// onError.
			return new ValidationResult(valid, null);
		}

		/// <summary>
		/// Contains validation rule contract for propert with <typeparamref name="T"/>.
		/// </summary>
		private class ValidationRule<T> : IValidationRuleBase
		{
			public ValidationRule(Predicate<T> rule, Action<T> onError)
			{
				Rule = rule;
				OnError = onError;
			}

			public Action<T> OnError { get; }

			public Predicate<T> Rule { get; }
		}

	}
}
