namespace PrideZa.PropertyGrid.Types
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Combobox value that has no display mapping, where each option is the selectable value
	/// itself.
	/// </summary>
	public class ComboboxPropertyValue<TValueType> : IEquatable<ComboboxPropertyValue<TValueType>>
	{
		public TValueType SelectedOption { get; }

		public IReadOnlyList<TValueType> Options { get; }

		public ComboboxPropertyValue(
			TValueType selectedOption,
			IEnumerable<TValueType> options)
		{
			if (options is null)
			{
				throw new ArgumentNullException(nameof(options));
			}

			Options = options.ToList();
			SelectedOption = selectedOption;
		}

		public ComboboxPropertyValue<TValueType> CreateCopyWithSelectedOption(TValueType option)
		{
			return new ComboboxPropertyValue<TValueType>(
				option,
				Options.ToList());
		}

		/// <inheritdoc cref="object" />
		public override bool Equals(object? obj)
		{
			return obj is ComboboxPropertyValue<TValueType> other && this.Equals(other);
		}

		/// <inheritdoc cref="object" />
		public override int GetHashCode()
		{
			// The hash uses the option list reference, matching how Equals compares that list.
			return HashCode.Combine(this.SelectedOption, this.Options);
		}

		/// <inheritdoc />
		public bool Equals(ComboboxPropertyValue<TValueType> other)
		{
			// Options is compared with list Equals, which checks references, so separately built
			// but identical lists differ.
			return EqualityComparer<TValueType>.Default.Equals(this.SelectedOption, other.SelectedOption)
				   && this.Options.Equals(other.Options);
		}
	}
}
