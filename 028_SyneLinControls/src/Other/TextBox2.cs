using SyneLin.Controls.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Other
{
    /// <summary>
    /// Text box that updates its source not on each key change, but on the lost focus or when Enter is pressed.
    /// </summary>
    public class TextBox2 : TextBox
    {
        static TextBox2()
        {
            // Reuses the plain TextBox style key, so this box looks like an ordinary text box
            // without its own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBox2), new FrameworkPropertyMetadata(typeof(TextBox)));
        }

        public TextBox2() : base()
        {
            // These are set as local values, so style setters cannot override them on any
            // instance.
            SetValue(WPFTools.BindOnLostKeyboardFocusProperty, true);
            SetValue(WPFTools.UpdatePropertySourceWhenEnterPressedProperty, TextBox.TextProperty);
        }

    }
}
