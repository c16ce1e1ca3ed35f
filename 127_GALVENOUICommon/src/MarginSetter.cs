using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Class to set margin to all children of UI panel.
	/// </summary>
	public class MarginSetter
	{
		/// <summary>
		/// Dependency property of margin.
		/// </summary>
		public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached("Margin", typeof(Thickness), typeof(MarginSetter), new UIPropertyMetadata(new Thickness(), MarginChangedCallback));

		/// <summary>
		/// The getter of the property.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static Thickness GetMargin(DependencyObject obj)
		{
			return (Thickness)obj.GetValue(MarginProperty);
		}

		/// <summary>
		/// The setter for the property.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetMargin(DependencyObject obj, Thickness value)
		{
			obj.SetValue(MarginProperty, value);
		}

		/// <summary>
		/// Changed callback handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void MarginChangedCallback(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The margin is applied on Loaded, when the children exist, and not at the moment the
			// value is set.
			Panel panel = sender as Panel;
			if (panel != null)
			{
				panel.Loaded += OnPanelLoaded;
			}
		}

		/// <summary>
		/// Handles the panel load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void OnPanelLoaded(object sender, RoutedEventArgs e)
		{
			Panel panel = sender as Panel;
			foreach (var child in panel.Children)
			{
				FrameworkElement fe = child as FrameworkElement;
				if (fe != null)
				{
					// Replaces each child's own Margin. Children that are not FrameworkElement are
					// skipped.
					fe.Margin = GetMargin(panel);
				}
			}
		}
	}
}
