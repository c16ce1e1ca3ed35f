/*
 * Extends CheckBox so that a check-state change caused by a user click raises a
 * ModelItemChangedEventArgs routed event carrying the IsChecked binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
	public class DataModelCheckBox : CheckBox
	{
		private bool clicked;

		public DataModelCheckBox()
		{
		}

		protected override void OnClick()
		{
			// Set before base.OnClick, which toggles IsChecked and so runs OnChecked or
			// OnUnchecked while this flag is still true.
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

				// Cleared so that later changes made without a click find it false and raise
				// nothing.
				this.clicked = false;
			}
		}
	}
}
