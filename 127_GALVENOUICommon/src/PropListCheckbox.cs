/*
 * Binds IsChecked to a property-list item's setting whenever the DataContext becomes a
 * PropListItemBase, taking the path from the item and the source from the item's own DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALVENO.UI.Common
{

	public class PropListCheckBox : CheckBox
    {

		public PropListCheckBox()
		{
			this.DataContextChanged += OnDataContextChanged;
		}
		static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			PropListCheckBox control = sender as PropListCheckBox;
			if (e.NewValue != null && e.NewValue != e.OldValue && e.NewValue is PropListItemBase)
			{
				control.SetControlBinding(e.NewValue as PropListItemBase);
			}
		}
		void SetControlBinding(PropListItemBase item)
		{
			var propertyPath = item.PropertyPath;
			if (propertyPath == null)
				return;
			// The source is the item's DataContext at this moment; later changes to it are not
			// followed.
			var binding = new Binding(propertyPath) { Source = item.DataContext };
			SetBinding(ToggleButton.IsCheckedProperty, binding);			 
		}
	}
}
