/*
 * Adds an attached bool property to TextBox. Setting it to true focuses the box and puts the caret
 * after the last character of its text.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls.ItemsTree.Extensions
{
	public static class TextBoxExtensions
	{
		public static readonly DependencyProperty AutoFocusAndSelectProperty = DependencyProperty.RegisterAttached(
			"AutoFocusAndSelect",
			typeof(bool),
			typeof(TextBoxExtensions),
			new PropertyMetadata(false, OnAutoFocusAndSelectChanged));

		public static bool GetAutoFocusAndSelect(TextBox textBox)
		{
			return (bool)textBox.GetValue(AutoFocusAndSelectProperty);
		}

		public static void SetAutoFocusAndSelect(TextBox textBox, bool value)
		{
			textBox.SetValue(AutoFocusAndSelectProperty, value);
		}

		/// <summary>
		/// This runs only when the value changes. Setting true again while it is already true does
		/// not refocus, and a change to false does nothing.
		/// </summary>
		private static void OnAutoFocusAndSelectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is TextBox textBox && e.NewValue is true)
			{
				// Set focus to the control.
				textBox.Focus();

				// Move the caret to the end of the text.
				textBox.CaretIndex = textBox.Text.Length;
			}
		}
	}
}
