namespace PrideZa.PropertyGrid.Types
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;

	/// <summary>
	/// Combobox value whose options each pair a value with a display value built once at
	/// construction.
	/// </summary>
	public class ComboboxPropertyValue<TValueType, TDisplayValue> : IEquatable<ComboboxPropertyValue<TValueType, TDisplayValue>>
	{
		public ComboboxPropertyOption<TValueType, TDisplayValue> SelectedOption { get; }

		public IReadOnlyList<ComboboxPropertyOption<TValueType, TDisplayValue>> Options { get; }

		public ComboboxPropertyValue(
			TValueType selectedValue,
			IEnumerable<TValueType> options,
			Expression<Func<TValueType, TDisplayValue>> displayFunction)
		{
			if (options is null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			// The display expression is compiled once per instance and then applied to every
			// option.
			var createDisplayValue = displayFunction.Compile();
			Options = options.Select(e => new ComboboxPropertyOption<TValueType, TDisplayValue>(e, createDisplayValue(e))).ToList();
			// When no option value equals selectedValue, SelectedOption stays null and ToString
			// returns null.
			SelectedOption = Options.FirstOrDefault(e => EqualityComparer<TValueType>.Default.Equals(e.Value, selectedValue));
		}

		public ComboboxPropertyValue(
			ComboboxPropertyOption<TValueType, TDisplayValue> selectedOption,
			IEnumerable<ComboboxPropertyOption<TValueType, TDisplayValue>> options)
		{
			if (options is null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			Options = options.ToList();
			SelectedOption = selectedOption;
		}

		/// <summary>
		/// The option list is copied, so the copy and this instance never share a list.
		/// </summary>
		public ComboboxPropertyValue<TValueType, TDisplayValue> CreateCopyWithSelectedOption(ComboboxPropertyOption<TValueType, TDisplayValue> option)
		{
			return new ComboboxPropertyValue<TValueType, TDisplayValue>(
				option,
				Options.ToList());
		}

		/// <inheritdoc cref="object" />
		public override bool Equals(object? obj)
		{
			return obj is ComboboxPropertyValue<TValueType, TDisplayValue> other && this.Equals(other);
		}

		/// <inheritdoc cref="object" />
		public override int GetHashCode()
		{
			// Options is a list, so its hash comes from the reference and not from the items.
			return HashCode.Combine(this.SelectedOption, this.Options);
		}

		/// <inheritdoc />
		public bool Equals(ComboboxPropertyValue<TValueType, TDisplayValue> other)
		{
			// Equality compares options by position, so the same options in a different order are
			// not equal.
			if (this.Options.Count != other.Options.Count)
			{
				return false;
			}

			for (int i = 0; i < this.Options.Count; i++)
			{
				var opt1 = this.Options[i];
				var opt2 = other.Options[i];

				if (!(opt1.DisplayValue.Equals(opt2.DisplayValue) && opt1.Value.Equals(opt2.Value)))
				{
					return false;
				}
			}

			return EqualityComparer<ComboboxPropertyOption<TValueType, TDisplayValue>>.Default.Equals(this.SelectedOption, other.SelectedOption);
		}

		/// <inheritdoc cref="object" />
		public override string? ToString()
		{
			return this.SelectedOption?.DisplayValue?.ToString();
		}
	}
}
