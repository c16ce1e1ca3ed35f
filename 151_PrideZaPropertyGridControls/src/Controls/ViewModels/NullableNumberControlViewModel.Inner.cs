using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels;

public partial class NullableNumberControlViewModel<T>
{
	/// <summary>
	/// As NumberControlViewModel, for a property that may hold no value.
	/// </summary>
	public NullableNumberControlViewModel(IPGNumberStepsProvider<T> numberStepsProvider, bool showSpinButtons)
	{
		InnerControl = new NullableNumberControlInnerViewModel<T>(numberStepsProvider) { ShowUpDownButtons = showSpinButtons };
		InnerControl.ValueSet += SetValue;
		InnerControl.PropertyValidated += ValidationChanged;
	}
}
