/*
 * Shows a property as a string-valued combobox, with the base class handling state and selection;
 * this class only disables pgCombobox while the property is read-only.
 */
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for ComboboxControl.xaml
	/// </summary>
	public partial class ComboboxControl : PGComboboxControl<object, string>
	{
		public ComboboxControl()
		{
			InitializeComponent();
			DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<ComboboxPropertyValue<object, string>> state)
		{
			base.OnStateChanged(state);
			pgCombobox.IsEnabled = !IsReadOnly;
		}
	}
}
