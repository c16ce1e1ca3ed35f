/*
 * Picks a combobox item template from the runtime type of each item, and falls back to a text
 * template.
 */
using PrideZa.SharedSettings.UI.Models;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls
{
	public class PGCombobox_FlagItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate CodeDescriptionTemplate { get; set; }
		public DataTemplate SubcodeDescriptionTemplate { get; set; }
		public DataTemplate DefaultTextTemplate { get; set; }
		public DataTemplate DefaultTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// The arms are tried from top to bottom, so an item that matches several types gets
			// the earliest one; null or any other type falls to DefaultTextTemplate.
			return item switch
			{
				SubcodeOptionWFlag _ => SubcodeDescriptionTemplate,
				CodeMenuWFlagOption _ => CodeDescriptionTemplate,
				BaseCodeMenuOption _ => DefaultTemplate,
				BaseSubcodeOption _ => DefaultTemplate,
				_ => DefaultTextTemplate,
			};
		}
	}
}
