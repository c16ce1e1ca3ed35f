using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

#pragma warning disable CS1591
namespace GALVENO.UI.Common
{
	/// <summary>
	/// Helper class for <see cref="UIElement"/>.
	/// </summary>
	public static class UIElementHelper
	{
		/// <summary>
		/// Enables targeted <see cref="UIElement"/>s.
		/// </summary>
		/// <param name="elements">All <see cref="UIElement"/>s.</param>
		/// <param name="property">The property path.</param>
		/// <param name="bindedPropertyNames">The names of all properties.</param>
		/// <param name="enable">Indication if the <see cref="UIElement.IsEnabled"/> property.</param>
		public static void EnableSelected(IEnumerable<UIElement> elements, DependencyProperty property, IEnumerable<string> bindedPropertyNames, bool enable)
		{
			// Every element is set: those bound on property to a listed path get enable, all
			// others get the opposite.
			foreach (UIElement element in elements)
			{
				var b = BindingOperations.GetBinding(element, property);
				// An element with no binding on property counts as unlisted.
				if (b != null && b.Path != null && bindedPropertyNames.Contains(b.Path.Path))
				{
					element.IsEnabled = enable;
				}
				else
				{
					element.IsEnabled = !enable;
				}
			}
		}

		/// <summary>
		/// Enables specific <see cref="UIElement"/>.
		/// </summary>
		/// <param name="elements">The targeted <see cref="UIElement"/>s.</param>
		/// <param name="enable">Indication if the <see cref="UIElement.IsEnabled"/> property.</param>
		public static void Enable(UIElementCollection elements, bool enable)
		{
			foreach (UIElement element in elements)
			{
				element.IsEnabled = enable;
			}
		}
	}
}
#pragma warning restore
