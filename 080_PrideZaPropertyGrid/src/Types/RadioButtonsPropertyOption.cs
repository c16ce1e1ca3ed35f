namespace PrideZa.PropertyGrid.Types
{
	/// <summary>
	/// One option of a radio-button value: the value and what is shown for it. Options compare by
	/// value and display value.
	/// </summary>
	public record RadioButtonsPropertyOption<TValueType, TDisplayValue>(TValueType Value, TDisplayValue DisplayValue)
	{
		public override string? ToString()
		{
			return DisplayValue?.ToString();
		}
	}
}
