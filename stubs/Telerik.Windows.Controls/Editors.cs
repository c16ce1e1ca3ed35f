// Stands in for the Telerik WPF radio button (a plain WPF button), the colour editor (a control
// holding the selected colour) and the window interop helper (the allow-transparency flag of a
// window), as the property grid's controls (151) use them; the toggle button and the XAML namespace
// of the Telerik controls are in Presentation.cs.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
	public class RadRadioButton : RadioButton
	{
	}

	public class RadColorEditor : Control
	{
		public static readonly DependencyProperty SelectedColorProperty =
			DependencyProperty.Register(nameof(SelectedColor), typeof(Color), typeof(RadColorEditor), new PropertyMetadata(Colors.Black));

		public Color SelectedColor
		{
			get => (Color)GetValue(SelectedColorProperty);
			set => SetValue(SelectedColorProperty, value);
		}
	}

	public static class RadWindowInteropHelper
	{
		public static readonly DependencyProperty AllowTransparencyProperty =
			DependencyProperty.RegisterAttached("AllowTransparency", typeof(bool), typeof(RadWindowInteropHelper), new PropertyMetadata(true));

		public static void SetAllowTransparency(DependencyObject window, bool value)
		{
			window.SetValue(AllowTransparencyProperty, value);
		}

		public static bool GetAllowTransparency(DependencyObject window)
		{
			return (bool)window.GetValue(AllowTransparencyProperty);
		}
	}
}
