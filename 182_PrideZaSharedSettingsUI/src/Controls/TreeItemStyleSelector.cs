/*
 * Styles tree nodes: a section view model with child items gets CategoryStyle, and one with no
 * child items gets SectionStyle.
 */
using PrideZa.PropertyGrid.Validation;
using PrideZa.SharedSettings.UI.ViewModels;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls;

public class TreeItemStyleSelector : StyleSelector
{
	public Style CategoryStyle { get; set; }
	public Style SectionStyle { get; set; }

	public override Style SelectStyle(object item, DependencyObject container)
	{
		if (item is TreeSectionViewModel treeSection)
		{
			if (!treeSection.Items.Any())
				return SectionStyle;
			else
				return CategoryStyle;
		}
		// Items of any other type get the default style chosen by the base StyleSelector.
		return base.SelectStyle(item, container);
	}
}
