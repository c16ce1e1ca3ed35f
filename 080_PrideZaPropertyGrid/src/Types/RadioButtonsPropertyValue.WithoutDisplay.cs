namespace PrideZa.PropertyGrid.Types
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Radio-button value that has no display mapping, where each option is the selectable value
	/// itself.
	/// </summary>
	public class RadioButtonsPropertyValue<TValueType> : IEquatable<RadioButtonsPropertyValue<TValueType>>
	{
		public TValueType SelectedOption { get; }

		public IReadOnlyList<TValueType> Options { get; }

		public RadioButtonsPropertyValue(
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

		public RadioButtonsPropertyValue<TValueType> CreateCopyWithSelectedOption(TValueType option)
		{
			return new RadioButtonsPropertyValue<TValueType>(
				option,
				Options.ToList());
		}

		/// <inheritdoc cref="object" />
		public override bool Equals(object? obj)
		{
			return obj is RadioButtonsPropertyValue<TValueType> other && this.Equals(other);
		}

		/// <inheritdoc cref="object" />
		public override int GetHashCode()
		{
			// The hash uses the option values in order, matching how Equals compares that list.
			var hash = new HashCode();
			hash.Add(this.SelectedOption);
			foreach (var option in this.Options)
			{
				hash.Add(option);
			}

			return hash.ToHashCode();
		}

		/// <inheritdoc />
		public bool Equals(RadioButtonsPropertyValue<TValueType> other)
		{
			// Options is compared element by element, so separately built but identical lists
			// are equal.
			return EqualityComparer<TValueType>.Default.Equals(this.SelectedOption, other.SelectedOption)
				   && this.Options.SequenceEqual(other.Options);
		}
	}
}
