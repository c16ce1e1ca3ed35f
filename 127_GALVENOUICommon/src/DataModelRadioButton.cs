/*
 * Extends RadioButton so that a check-state change caused by a click raises a
 * ModelItemChangedEventArgs routed event carrying the IsChecked binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
	public class DataModelRadioButton : RadioButton
	{
		private bool clicked;
		public DataModelRadioButton()
		{
		}

		protected override void OnClick()
		{
			this.clicked = true;
			base.OnClick();
		}

		protected override void OnChecked(RoutedEventArgs e)
		{
			ModelItemEvent();
			base.OnChecked(e);
		}

		protected override void OnUnchecked(RoutedEventArgs e)
		{
			// A button that is unchecked because another button in its group was clicked has its
			// own flag clear, so it raises nothing.
			ModelItemEvent();
			base.OnUnchecked(e);
		}

		private void ModelItemEvent()
		{
			if (this.clicked)
			{
				BindingExpression binding = base.GetBindingExpression(ToggleButton.IsCheckedProperty);
				if (binding != null)
				{
					ModelItemChangedEventArgs eModel = new ModelItemChangedEventArgs(this, binding);
					base.RaiseEvent(eModel);
				}

				this.clicked = false;
			}
		}
	}
}
