/*
 * Shows a collection property as read-only summary text, the value's ToString, with a "..." button
 * beside it when a value exists. The editor subscribes directly to the property's PropertyChanged
 * and ValueError events. Value changes refresh the text under the settingText guard, and CanWrite
 * changes toggle the text-changed hook, the read-only state and the gray or black text. Value
 * errors appear in a message box, and focus given to the editor is passed on to the button.
 */
using System;
using System.Windows;
using System.ComponentModel;

using System.Windows.Controls;
using System.Windows.Media;

namespace SyneLin.Controls.PropertyGrid
{
    /// <summary>
    /// Allows you to edit properties that are instances of collections.
    /// </summary>
    public class CollectionValueEditor : ValueEditorBase
    {
        private TextBox txt;
        private Grid panel;
        private Button button;
        /// <summary>
        /// True only while Value's text is being copied into the box, so Control_TextChanged can
        /// tell that text apart from other edits.
        /// </summary>
        private bool settingText;
        public CollectionValueEditor(PropertyGridLabel label, IPropertyGridItem property) :
            base(label, property)
        {
            property.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            property.ValueError += new EventHandler<ExceptionEventArgs>(property_ValueError);
            panel = new Grid();
            panel.Name = "collectionValEditorGrid";
            panel.Uid = panel.Name;
            panel.ColumnDefinitions.Add(new ColumnDefinition());
            panel.ColumnDefinitions.Add(new ColumnDefinition());
            panel.Height = 20;
            base.Content = panel;
            txt = new TextBox();
            txt.Name = "collectionValEditorTextBox";
            txt.Uid = txt.Name;
            if (property.Value != null)
                txt.Text = property.Value.ToString();
            // Read-only at the start even when writable; only a later CanWrite notification sets
            // IsReadOnly from CanWrite.
            txt.IsReadOnly = true;
            txt.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
            txt.BorderThickness = new Thickness(0);
            txt.Margin = new Thickness(0, 0, 0, 0);
            txt.SetValue(Grid.ColumnProperty, 0);
            // Hooked after the initial text is set, so building the editor never writes the
            // summary back to Value.
            if (Property.CanWrite)
                txt.TextChanged += new TextChangedEventHandler(Control_TextChanged);
            panel.Children.Add(txt);
            // With no value there is no button, and the text box spans both columns instead.
            if (property.Value != null)
            {
                button = new Button() { Content = "..."};
                button.Name = "collectionValEditorButton";
                button.Uid = button.Name;
                button.Margin = new Thickness(1);
                button.SetValue(Grid.ColumnProperty, 1);
                panel.Children.Add(button);
                panel.ColumnDefinitions[1].Width = new GridLength(20);
            }
            else
                Grid.SetColumnSpan(txt, 2);
            this.GotFocus += new RoutedEventHandler(StringValueEditor_GotFocus);
        }
        void property_ValueError(object sender, ExceptionEventArgs e)
        {
            MessageBox.Show(e.EventException.Message);
        }
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                // The flag is cleared in finally, so a throwing ToString cannot leave later edits
                // ignored.
                settingText = true;
                try
                {
                    if (Property.Value != null)
                        txt.Text = Property.Value.ToString();
                    else
                        txt.Text = string.Empty;
                }
                finally
                {
                    settingText = false;
                }
            }
            if (e.PropertyName == "CanWrite")
            {
                if (!Property.CanWrite)
                {
                    // Removing a new delegate works because delegates compare by target and
                    // method, so this drops the one added earlier.
                    txt.TextChanged -= new TextChangedEventHandler(Control_TextChanged);
                    
                }
                else
                {
                    txt.TextChanged += new TextChangedEventHandler(Control_TextChanged);
                    
                }
                txt.IsReadOnly = !Property.CanWrite;
                txt.Foreground = Property.CanWrite ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.Gray);
            }
        }

        private void StringValueEditor_GotFocus(object sender, RoutedEventArgs e)
        {
            // button is null when the property had no value at construction, and then focus stays
            // where it landed.
            if (button != null)
                button.Focus();
        }


        private void Control_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text set from Value (its summary) is not written back; only other text goes to Value.
            if (Property.CanWrite && !settingText)
                Property.Value = this.txt.Text;
        }
    }

}
