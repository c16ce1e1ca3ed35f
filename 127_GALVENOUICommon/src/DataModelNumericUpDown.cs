/*
 * Extends NumericUpDown so that each key release and each increase or decrease step raises a
 * ModelItemChangedEventArgs routed event carrying the Value binding, when one exists.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using GALVENO.UI.Common.Controls;

namespace GALVENO.UI.Common
{
	public class DataModelNumericUpDown : NumericUpDown
	{
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// The base handler runs first, so the event follows its handling.
			base.OnKeyUp(e);
			// Every key release raises the event, whether or not Value changed.
			ModelItemEvent();
		}

		protected override void OnIncrease()
		{
			base.OnIncrease();
			ModelItemEvent();
		}

		protected override void OnDecrease()
		{
			base.OnDecrease();
			ModelItemEvent();
		}

		private void ModelItemEvent()
		{
			BindingExpression binding = GetBindingExpression(GALVENO.UI.Common.Controls.NumericUpDown.ValueProperty);
			if (binding != null)
			{
				ModelItemChangedEventArgs eModel = new ModelItemChangedEventArgs(this, binding);
				this.RaiseEvent(eModel);
			}
		}
	}
}
