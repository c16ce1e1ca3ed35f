/*
 * Shows a bool property as a three-state checkbox, where mixed values across the selection appear
 * as null (indeterminate) and user edits go back through SetValue. OnStateChanged writes the
 * loaded value straight into the backing field instead of using the IsChecked setter, so loading
 * does not echo a value back. SwitchValueCommand flips the value and is enabled only while the
 * property is not read-only.
 */
using System;
using System.Windows;
using PrideZa.Common;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Controls.Controls
{
	/// <summary>
	/// Interaction logic for CheckboxControl.xaml
	/// </summary>
	public partial class CheckboxControl : StandardPGControl<bool>
	{
		private bool? _isChecked;
		public bool? IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				// Inside the change callback, a null from the binding throws
				// ArgumentNullException, so only state loading can produce the indeterminate
				// state.
				SetProperty(ref _isChecked, value, nameof(IsChecked), () =>
				{
					if (value is bool newValue)
					{
						SetValue(newValue, true, true);
						return;
					}

					throw new ArgumentNullException("value", "Property Grid: Setting null value to CheckboxControl is forbidden");
				});
			}
		}

		public DelegateCommand SwitchValueCommand { get; }

		public CheckboxControl()
		{
			InitializeComponent();
			DataContext = this;
			SwitchValueCommand = new DelegateCommand(
				() =>
				{
					// Null counts as true, so toggling from indeterminate gives false: null ->
					// !true -> false.
					SetValue(!(_isChecked ?? true));
				},
				() =>
				{
					return !IsReadOnly;
				}
			);
		}

		protected override void OnStateChanged(PropertyPresenterState<bool> state)
		{
			base.OnStateChanged(state);

			SetIsChecked(state.PropertyValue);
			cbValue.IsEnabled = !state.IsReadOnly;

			// The command's enable check reads IsReadOnly, which can change with each state, so
			// bound buttons must re-query it; ?. covers a command not yet assigned.
			SwitchValueCommand?.RaiseCanExecuteChanged();
		}

		private void SetIsChecked(PrideZa.PropertyGrid.Common.PropertyValue<bool> value)
		{
			_isChecked = value.IsMixedValues ? null : (bool?)value.SingleValue;
			NotifyPropertyChanged(nameof(IsChecked));
		}

		private void LabelBlock_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			cbValue.IsMouseOver2 = true;
		}

		private void LabelBlock_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			cbValue.IsMouseOver2 = false;
		}
	}
}
