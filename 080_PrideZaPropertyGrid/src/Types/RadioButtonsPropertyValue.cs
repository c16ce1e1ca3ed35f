/*
 * Holds a radio-button choice whose options pair each value with its display value. Equality
 * compares the options position by position and then the selected option.
 */
namespace PrideZa.PropertyGrid.Types
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;

	public class RadioButtonsPropertyValue<TValueType, TDisplayValue> : IEquatable<RadioButtonsPropertyValue<TValueType, TDisplayValue>>
	{
		public RadioButtonsPropertyOption<TValueType, TDisplayValue> SelectedOption { get; }

		public IReadOnlyList<RadioButtonsPropertyOption<TValueType, TDisplayValue>> Options { get; }

		public RadioButtonsPropertyValue(
			TValueType selectedValue,
			IEnumerable<TValueType> options,
			Expression<Func<TValueType, TDisplayValue>> displayFunction)
		{
			if (options is null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			// The display expression is compiled on every construction and used once for each
			// option.
			var createDisplayValue = displayFunction.Compile();
			Options = options.Select(e => new RadioButtonsPropertyOption<TValueType, TDisplayValue>(e, createDisplayValue(e))).ToList();
			// If no option's value equals selectedValue, SelectedOption is the default, which is
			// null for this class type.
			SelectedOption = Options.FirstOrDefault(e => EqualityComparer<TValueType>.Default.Equals(e.Value, selectedValue));
		}

		/// <summary>
		/// selectedOption is stored as given and is not checked against the options list.
		/// </summary>
		public RadioButtonsPropertyValue(
			RadioButtonsPropertyOption<TValueType, TDisplayValue> selectedOption,
			IEnumerable<RadioButtonsPropertyOption<TValueType, TDisplayValue>> options)
		{
			if (options is null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			Options = options.ToList();
			SelectedOption = selectedOption;
		}

		/// <summary>
		/// Copies the options into a new list, so the copy and the original never share a list
		/// instance.
		/// </summary>
		public RadioButtonsPropertyValue<TValueType, TDisplayValue> CreateCopyWithSelectedOption(RadioButtonsPropertyOption<TValueType, TDisplayValue> option)
		{
			return new RadioButtonsPropertyValue<TValueType, TDisplayValue>(
				option,
				Options.ToList());
		}

		/// <inheritdoc cref="object" />
		public override bool Equals(object? obj)
		{
			return obj is RadioButtonsPropertyValue<TValueType, TDisplayValue> other && this.Equals(other);
		}

		/// <inheritdoc cref="object" />
		public override int GetHashCode()
		{
			// Options is hashed by its count, since equality compares its items and not the list reference.
			return HashCode.Combine(this.SelectedOption, this.Options.Count);
		}

		/// <inheritdoc />
		public bool Equals(RadioButtonsPropertyValue<TValueType, TDisplayValue> other)
		{
			// Comparing counts first avoids the loop when the lists differ in length.
			if (this.Options.Count != other.Options.Count)
			{
				return false;
			}

			for (int i = 0; i < this.Options.Count; i++)
			{
				var opt1 = this.Options[i];
				var opt2 = other.Options[i];

				// Options match on their display value and value, not on the option type's own
				// equality.
				if (!(EqualityComparer<TDisplayValue>.Default.Equals(opt1.DisplayValue, opt2.DisplayValue) && EqualityComparer<TValueType>.Default.Equals(opt1.Value, opt2.Value)))
				{
					return false;
				}
			}

			// The selected options are compared with the option type's default equality, which may
			// be reference equality unless that type overrides Equals.
			return EqualityComparer<RadioButtonsPropertyOption<TValueType, TDisplayValue>>.Default.Equals(this.SelectedOption, other.SelectedOption);
		}

		/// <inheritdoc cref="object" />
		public override string? ToString()
		{
			// Returns null when nothing is selected or the selected display value is null.
			return this.SelectedOption?.DisplayValue?.ToString();
		}
	}
}
