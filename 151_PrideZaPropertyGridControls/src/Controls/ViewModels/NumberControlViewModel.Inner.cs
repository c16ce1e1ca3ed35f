using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
	public partial class NumberControlViewModel<T>
	{
		/// <summary>
		/// The number box steps through the given provider; the up/down buttons show when asked.
		/// What the box commits goes to the store as the property's value, what it finds invalid to
		/// the store's validation.
		/// </summary>
		public NumberControlViewModel(IPGNumberStepsProvider<T> numberStepsProvider, bool showSpinButtons)
		{
			InnerControl = new NumberControlInnerViewModelWSteps<T>(numberStepsProvider) { ShowUpDownButtons = showSpinButtons };
			InnerControl.ValueSet += SetValue;
			InnerControl.PropertyValidated += ValidationChanged;
		}
	}
}
