/*
 * Property grid item whose editor is a read-only, wrapping TextBlock bound to the grid item's
 * Value. The optional Converter, such as the display converters above, turns that value into text.
 */
using SyneLin.Controls.PropertyGrid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ConDesignBrowserUI.PropertyGrid
{
	/// <summary>
	/// Textblock containing IPropertyGridItem Value. Converter used on Value to get produce string containing value of the IPropertyGridItem.
	/// </summary>
	internal sealed class TextBlockPGItem : PGItem, IPropertyGridEditorService
	{
		/// <summary>
		/// If Converter is left null, the binding shows Value through default string conversion.
		/// </summary>
		public IValueConverter Converter { get; set; }

		public TextBlockPGItem(string name, object parent) : base(name, parent)
		{
		}

		public ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
		{
			TextBlock textBlock = new TextBlock()
			{
				VerticalAlignment = VerticalAlignment.Stretch,
				TextWrapping = TextWrapping.Wrap,
				Margin = new Thickness(0, 3.5, 0, 3.5)
			};

			// The path "Value" resolves against the data context, which is set to pgItem further
			// down.
			Binding myBinding = new Binding("Value");
			myBinding.Converter = Converter;
			// One-way mode means ConvertBack is never called. The converters shown here throw from
			// ConvertBack.
			myBinding.Mode = BindingMode.OneWay;
			textBlock.SetBinding(TextBlock.TextProperty, myBinding);

			textBlock.DataContext = pgItem;
			textBlock.Uid = "propertyNameId";

			return new CustomValueEditor(label, pgItem, textBlock);
		}
	}
}
