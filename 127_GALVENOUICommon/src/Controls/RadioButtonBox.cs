/*
 * RadioButton that carries a data item and shows either the member named by displayMemberPath or
 * the item's ToString text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls
{
	class RadioButtonBox : RadioButton
	{
		public RadioButtonBox(object item, string displayMemberPath)
		{
			Item = item;
			Initialize(displayMemberPath);
		}

		public object Item { get; private set; }

		void Initialize(string displayMemberPath)
		{
			Margin = new Thickness(2, 0, 2, 0);

			if (displayMemberPath != null && displayMemberPath != string.Empty)
			{
				// Setting Source makes the path resolve against Item rather than the inherited
				// DataContext.
				Binding binding = new Binding(displayMemberPath) { Source = Item };
				SetBinding(ContentProperty, binding);
			}
			else
			{
				// With no path, Item must not be null, and the text is fixed at construction.
				Content = Item.ToString();
			}
		}

	}
}
