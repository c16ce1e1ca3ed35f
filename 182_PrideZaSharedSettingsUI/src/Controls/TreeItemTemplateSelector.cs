/*
 * Chooses a tree node template: CategoryTemplate when the section has child items, SectionTemplate
 * when it has none.
 */
using PrideZa.SharedSettings.UI.ViewModels;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls;

public class TreeItemTemplateSelector : DataTemplateSelector
{
	public DataTemplate CategoryTemplate { get; set; }
	public DataTemplate SectionTemplate { get; set; }

	public override DataTemplate SelectTemplate(object item, DependencyObject container)
	{
		// Assumes every item is a TreeSectionViewModel; the cast throws for anything else.
		if (!((TreeSectionViewModel)item).Items.Any())
			return SectionTemplate;
		else
			return CategoryTemplate;
	}
}
