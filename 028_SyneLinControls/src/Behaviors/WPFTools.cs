/*
 * Provides WPF attached properties plus a visual-tree helper. One attached property names a
 * dependency property whose binding is pushed to its source when Enter is pressed. Another
 * re-raises LostKeyboardFocus as a LostFocus routed event on the element.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace SyneLin.Controls.Behaviors
{
	public class WPFTools: DependencyObject
	{
		/// <summary>
		/// The value is a dependency property identifier, not data; a non-null value subscribes the
		/// element to PreviewKeyDown.
		/// </summary>
		public static readonly DependencyProperty UpdatePropertySourceWhenEnterPressedProperty =
			DependencyProperty.RegisterAttached("UpdatePropertySourceWhenEnterPressed",
												typeof(DependencyProperty),
												typeof(WPFTools),
												new PropertyMetadata(null,
																	new PropertyChangedCallback(OnUpdatePropertySourceWhenEnterPressedPropertyChanged)
																	));
		public static void SetUpdatePropertySourceWhenEnterPressed(DependencyObject dp, DependencyProperty value)
		{
			dp.SetValue(UpdatePropertySourceWhenEnterPressedProperty, value);
		}
		public static DependencyProperty GetUpdatePropertySourceWhenEnterPressed(DependencyObject dp)
		{
			return (DependencyProperty)dp.GetValue(UpdatePropertySourceWhenEnterPressedProperty);
		}
		static void OnUpdatePropertySourceWhenEnterPressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
		{
			UIElement element = dp as UIElement;

			if (element == null)
			{
				return;
			}

			// Removing the old handler before adding the new one keeps a single subscription when
			// the value changes from one property to another.
			if (e.OldValue != null)
			{
				element.PreviewKeyDown -=HandlePreviewKeyDown;
			}

			if (e.NewValue != null)
			{
				element.PreviewKeyDown +=new KeyEventHandler(HandlePreviewKeyDown);
			}
		}
		static void HandlePreviewKeyDown(object sender,KeyEventArgs e)
		{
			if (e.Key == Key.Enter)
			{
				// e.Source may be a child of the element that carries the attached property; if
				// that source has no value set, DoUpdateSource returns without updating.
				DoUpdateSource(e.Source);
			}
		}
		static void DoUpdateSource(object source)
		{
			DependencyProperty property = GetUpdatePropertySourceWhenEnterPressed(source as DependencyObject);

			if (property == null)
			{
				return;
			}

			UIElement elt = source as UIElement;

			if (elt == null)
			{
				return;
			}

			// For example, with TextBox.TextProperty set on a TextBox, Enter pushes its Text
			// binding to the source.
			BindingExpression binding = BindingOperations.GetBindingExpression(elt,property);

			if (binding != null)
			{
				binding.UpdateSource();
			}
		}

		public static readonly DependencyProperty BindOnLostKeyboardFocusProperty =
			DependencyProperty.RegisterAttached(
			"BindOnLostKeyboardFocus",
			typeof(bool),
			typeof(WPFTools),
			new PropertyMetadata(false, BindOnLostKeyboardFocusChanged));

		/// <summary>
		/// The value is stored as a bool but exposed as a string; the setter stores false for any
		/// text that does not parse as true.
		/// </summary>
		public static string GetBindOnLostKeyboardFocus(DependencyObject d) => d.GetValue(BindOnLostKeyboardFocusProperty)?.ToString();

		public static void SetBindOnLostKeyboardFocus(DependencyObject d, string value) => d.SetValue(BindOnLostKeyboardFocusProperty, bool.TryParse(value, out bool enabled) && enabled);

		private static void BindOnLostKeyboardFocusChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			if (o is UIElement element)
			{
				// The handler method is static, so a new delegate built from it still matches the
				// one that was added.
				if ((bool)e.NewValue)
					element.AddHandler(UIElement.LostKeyboardFocusEvent, new RoutedEventHandler(ControlLostKeyboardFocus));
				else
					element.RemoveHandler(UIElement.LostKeyboardFocusEvent, new RoutedEventHandler(ControlLostKeyboardFocus));
			}
		}
		private static void ControlLostKeyboardFocus(object sender, RoutedEventArgs e)
		{
			((UIElement)sender).RaiseEvent(new RoutedEventArgs(UIElement.LostFocusEvent));
		}

		/// <summary>
		/// Walks up the visual parents and returns the nearest one of type T, or null at the root;
		/// the starting object itself is never tested.
		/// </summary>
		public static T FindAncestor<T>(DependencyObject dependencyObject) where T : DependencyObject
		{
			var parent = VisualTreeHelper.GetParent(dependencyObject);

			if (parent == null) return null;

			T ancestor = parent as T;
			return ancestor ?? FindAncestor<T>(parent);
		}
	}
}
