/*
 * Picks one of two templates for a weld item by walking up the visual tree. Inside a ComboBoxItem
 * it uses the dropdown template; under the ComboBox itself, or with no such ancestor, it uses the
 * selected item template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PrideZa.PropertyGrid.WsLib.Controls.WeldControl
{
	public class WeldTypeTemplateSelector : DataTemplateSelector
	{
		public DataTemplate SelectedItemTemplate { get; set; }

		public DataTemplate DropdownItemTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var parent = container;
			while (parent is not null && parent is not (ComboBox or ComboBoxItem)) 
			{
				parent = VisualTreeHelper.GetParent(parent);
			}

			if (parent is ComboBoxItem)
			{
				return DropdownItemTemplate;
			}
			return SelectedItemTemplate;
		}
	}
}
