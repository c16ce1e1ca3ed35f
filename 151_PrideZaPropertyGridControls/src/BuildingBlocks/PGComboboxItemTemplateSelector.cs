/*
 * Chooses a data template for each combobox item from its runtime type. Items of the generic
 * ComboboxPropertyOption type are split by their type arguments, and ImageSourceDescriptionPair
 * items get their own template. Anything else falls back to DefaultTemplate. A template property
 * left unset makes the selector return null for that case.
 */
using System.Windows.Controls;
using System.Windows;
using PrideZa.PropertyGrid.Types;
using System;
using System.Linq;
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.SharedSettings.Models;


namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
    public class PGComboboxItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate ComboboxPropertyOptionTemplate { get; set; }

		public DataTemplate CPO_ImageWDescriptionTemplate { get; set; }

		public DataTemplate ImageOnlyTemplate { get; set; }

		public DataTemplate DescriptionOnlyTemplate { get; set; }

		public DataTemplate ImageWDescriptionTemplate { get; set; }

		public DataTemplate DefaultTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// The item is dereferenced immediately, so a null item throws.
			Type _type = item.GetType();
			// Comparing with the open generic definition matches every closed form. The tests run
			// in order, so ComboboxPropertyOption<Subcodes, ImageSourceDescriptionPair> gets
			// DescriptionOnlyTemplate because the Subcodes test wins. ComboboxPropertyOption<int,
			// ImageSourceDescriptionPair> gets ImageOnlyTemplate.
			if (_type.IsGenericType && _type.GenericTypeArguments.Count() > 0 && _type.GetGenericTypeDefinition() == typeof(ComboboxPropertyOption<,>))
			{
				if (_type.GenericTypeArguments[0] == typeof(Subcodes))
				{
					return DescriptionOnlyTemplate;
				}
				else if (_type.GenericTypeArguments[1] == typeof(ImageSourceDescriptionPair))
				{
					return ImageOnlyTemplate;
				}
				else
				{
					return ComboboxPropertyOptionTemplate;
				}
			}
			else if (item is ImageSourceDescriptionPair)
			{
				return ImageWDescriptionTemplate;
			}
			else
			{
				return DefaultTemplate;
			}
		}


	}
}
