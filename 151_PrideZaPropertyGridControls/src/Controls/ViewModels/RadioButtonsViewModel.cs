/*
 * Presenter for a radio-button property whose value carries both the option list and the selected
 * option. Each accepted state copies both from the first presented object and announces them;
 * setting SelectedOption builds a new value from the chosen option and the current list and sends
 * it through SetValue.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Types;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels
{
	public class RadioButtonsViewModel<TValueType, TDisplayValue> : StandardPropertyPresenterViewModel<RadioButtonsPropertyValue<TValueType, TDisplayValue>>
	{
		private IReadOnlyList<RadioButtonsPropertyOption<TValueType, TDisplayValue>> options;

		private RadioButtonsPropertyOption<TValueType, TDisplayValue> selectedOption;

		public RadioButtonsViewModel() : base()
		{
		}

		protected override void OnStateChanged(PropertyPresenterState<RadioButtonsPropertyValue<TValueType, TDisplayValue>> state)
		{
			if (!OnStateChangedInternal(state))
			{
				return;
			}

			// Only the first presented object is read; the options and selections of any others
			// are not compared.
			options = (state.PropertyValue.ObjectValues.FirstOrDefault() as RadioButtonsPropertyValue<TValueType, TDisplayValue>).Options;
			selectedOption = (state.PropertyValue.ObjectValues.FirstOrDefault() as RadioButtonsPropertyValue<TValueType, TDisplayValue>).SelectedOption;

			RaisePropertyChanged(nameof(Options));
			RaisePropertyChanged(nameof(SelectedOption));
		}

		public IReadOnlyList<RadioButtonsPropertyOption<TValueType, TDisplayValue>> Options
		{
			get => options;
			private set => options = value;
		}

		public RadioButtonsPropertyOption<TValueType, TDisplayValue> SelectedOption
		{
			get => selectedOption;

			set
			{
				// No change notification is raised here, and the value is sent even when the same
				// option is chosen again.
				selectedOption = value;
				SetValue(new RadioButtonsPropertyValue<TValueType, TDisplayValue>(selectedOption, options));
			}
		}
	}
}
