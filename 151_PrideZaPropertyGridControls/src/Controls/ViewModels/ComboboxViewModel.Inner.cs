namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels;

public partial class ComboboxViewModel<TValueType, TDisplayValue>
{
	/// <summary>
	/// The option picked in the inner combobox goes to the store as the property's value.
	/// </summary>
	public ComboboxViewModel()
	{
		InnerControl = new ComboboxInnerViewModel<TValueType, TDisplayValue>();
		InnerControl.ValueSet += SetValue;
		InnerControl.PropertyValidated += ValidationChanged;
	}
}
