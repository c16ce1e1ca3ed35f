namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// One option of a combobox value: the value and what is shown for it. Options compare by value
	/// and display value.
	/// </summary>
	public record ComboboxPropertyOption<TValueType, TDisplayValue>(TValueType Value, TDisplayValue DisplayValue)
	{
		public override string? ToString()
		{
			return DisplayValue?.ToString();
		}
	}
}
