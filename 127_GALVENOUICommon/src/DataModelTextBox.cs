/*
 * Extends TextBox to select all text on focus. On losing focus, it raises a
 * ModelItemChangedEventArgs routed event with the Text binding when the text differs from its
 * value at focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
	public class DataModelTextBox : TextBox
	{
		private string previousValue = string.Empty;

		public DataModelTextBox()
		{
		}

		protected override void OnGotFocus(RoutedEventArgs e)
		{
			this.previousValue = Text;
			base.OnGotFocus(e);
			base.SelectAll();
		}

		protected override void OnLostFocus(RoutedEventArgs e)
		{
			// Typing and then restoring the original text raises nothing.
			if (this.previousValue != Text)
			{
				BindingExpression binding = base.GetBindingExpression(TextBox.TextProperty);
				if (binding != null)
				{
					ModelItemChangedEventArgs eModel = new ModelItemChangedEventArgs(this, binding);
					base.RaiseEvent(eModel);
				}
			}

			base.OnLostFocus(e);
		}
	}
}
