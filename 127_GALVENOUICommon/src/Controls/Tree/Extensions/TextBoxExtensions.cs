/*
 * Attached bool property that, when set to true on a TextBox, gives the TextBox keyboard focus and
 * places the caret after the last character.
 */
using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;

namespace GALVENO.UI.Common.Controls.Tree.Extensions;

public static class TextBoxExtensions
{
    // DependencyProperty definition
    public static readonly DependencyProperty AutoFocusAndSelectProperty =
        DependencyProperty.RegisterAttached(
            "AutoFocusAndSelect",
            typeof(bool),
            typeof(TextBoxExtensions),
            new PropertyMetadata(false, OnAutoFocusAndSelectChanged));

    // Getter
    public static bool GetAutoFocusAndSelect(TextBox textBox) => (bool)textBox.GetValue(AutoFocusAndSelectProperty);

    // Setter
    public static void SetAutoFocusAndSelect(TextBox textBox, bool value) => textBox.SetValue(AutoFocusAndSelectProperty, value);

    // Event handler, který reaguje na změnu hodnoty
    private static void OnAutoFocusAndSelectChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The callback runs only when the value changes and acts only on true. Focusing again
        // therefore needs the value to go to false and back to true; setting false does nothing.
        if (d is TextBox textBox && e.NewValue is bool shouldFocus && shouldFocus)
        {
            textBox.Focus(); // Nastaví focus na TextBox
            textBox.CaretIndex = textBox.Text.Length; // Posune kurzor na konec textu
        }
    }
}
