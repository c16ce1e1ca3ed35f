// Stands in for the Telerik WPF XAML schema and its plain controls: the buttons, the window, the
// tree view's drag-and-drop switch, an element's descendants and ancestor of a type. Plain WPF controls that keep their properties and raise their
// events; they draw nothing of their own.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ChartView")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]
[assembly: XmlnsPrefix("http://schemas.telerik.com/2008/xaml/presentation", "telerik")]

namespace Telerik.Windows.Controls
{
	public class RadButton : Button
	{
	}

	public class RadToggleButton : ToggleButton
	{
	}

	/// <summary>Arguments of a closed window: the dialog result it closed with.</summary>
	public class WindowClosedEventArgs : EventArgs
	{
		public bool? DialogResult { get; set; }
	}

	/// <summary>A window hosted as content: opened, closed with a dialog result.</summary>
	public class RadWindow : HeaderedContentControl
	{
		public bool? DialogResult { get; set; }

		public bool IsOpen { get; private set; }

		public ContentControl Owner { get; set; }

		public WindowStartupLocation WindowStartupLocation { get; set; }

		public event EventHandler<WindowClosedEventArgs> Closed;

		public void Show()
		{
			IsOpen = true;
		}

		public void ShowDialog()
		{
			IsOpen = true;
		}

		public void Close()
		{
			if (!IsOpen)
			{
				return;
			}

			IsOpen = false;
			Closed?.Invoke(this, new WindowClosedEventArgs { DialogResult = DialogResult });
		}
	}
}

namespace Telerik.Windows.Controls
{
	/// <summary>A theme of the Telerik controls.</summary>
	public class Theme
	{
	}

	public class Windows8Theme : Theme
	{
	}

	public class Office2016Theme : Theme
	{
	}

	/// <summary>The colours of the Windows 8 theme.</summary>
	public class Windows8Palette
	{
		public static Windows8Palette Palette { get; } = new Windows8Palette();

		public Color BasicColor { get; set; }
	}

	/// <summary>The theme applied to the Telerik controls of the application (none when not set).</summary>
	public static class StyleManager
	{
		public static Theme ApplicationTheme { get; set; }
	}

	public static class ParentOfTypeExtensions
	{
		/// <summary>The nearest ancestor of the element (visual, else logical) that is of the given type.</summary>
		public static T ParentOfType<T>(this DependencyObject element)
			where T : DependencyObject
		{
			var parent = (element is Visual ? VisualTreeHelper.GetParent(element) : null) ?? LogicalTreeHelper.GetParent(element);
			while (parent != null && !(parent is T))
			{
				parent = (parent is Visual ? VisualTreeHelper.GetParent(parent) : null) ?? LogicalTreeHelper.GetParent(parent);
			}

			return (T)parent;
		}
	}

	public static class ChildrenOfTypeExtensions
	{
		/// <summary>The visual descendants of the element that are of the given type, in tree order.</summary>
		public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element)
			where T : DependencyObject
		{
			int count = VisualTreeHelper.GetChildrenCount(element);
			for (int i = 0; i < count; i++)
			{
				var child = VisualTreeHelper.GetChild(element, i);
				if (child is T match)
				{
					yield return match;
				}

				foreach (var descendant in ChildrenOfType<T>(child))
				{
					yield return descendant;
				}
			}
		}
	}
}
