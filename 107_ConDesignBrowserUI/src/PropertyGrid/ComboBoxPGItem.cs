/*
 * A property-grid item that edits its value through a combo box. The item holds the list, the
 * display path and the value path as dependency properties. CreateEditor builds a ComboBox whose
 * bindings read those settings, and the item's Value, from whatever grid item it is given as
 * DataContext. The combo is then wrapped in a CustomValueEditor together with the label.
 */
namespace ConDesignBrowserUI.PropertyGrid
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media.Animation;
    using GALVENO.UI.Common.Controls;
    using SyneLin.Controls.PropertyGrid;

    internal class ComboBoxPGItem : PGItem, IPropertyGridEditorService
    {
        /// <summary>
        /// Registered with a null default so that editor bindings can follow later changes to the
        /// list.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable),
            typeof(ComboBoxPGItem),
            new PropertyMetadata(null));

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            "DisplayMemberPath",
            typeof(string),
            typeof(ComboBoxPGItem),
            new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register(
            "SelectedValuePath",
            typeof(string),
            typeof(ComboBoxPGItem),
            new PropertyMetadata(null));

        /// <summary>
        /// The base class gets the value property name and the parent; display name and category
        /// are set afterwards.
        /// </summary>
        public ComboBoxPGItem(string category, string valuePropertyName, string displayName, object parent)
            : base(valuePropertyName, parent)
        {
            this.DisplayName = displayName;
            this.Category = category;
        }
        
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }
        
        public string SelectedValuePath { get => (string)GetValue(SelectedValuePathProperty); set => SetValue(SelectedValuePathProperty, value); }

        /// <summary>
        /// The bindings below carry no Source, so they resolve against pgItem rather than this
        /// instance. pgItem therefore has to expose ItemsSource, DisplayMemberPath,
        /// SelectedValuePath and Value.
        /// </summary>
        public ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
        {
            ComboBox combo = new ComboBox()
            {
                VerticalAlignment = VerticalAlignment.Stretch,
                Margin = new Thickness(0, 3.5, 0, 3.5),                
                Uid = "comboBoxId"                
            };

            // OneWay means the list only flows from the item into the combo.
            combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ItemsSource") { Mode = BindingMode.OneWay });
            combo.SetBinding(ItemsControl.DisplayMemberPathProperty, new Binding("DisplayMemberPath"));
            // When SelectedValuePath is set, Value holds the member chosen by that path rather
            // than the whole list entry.
            combo.SetBinding(Selector.SelectedValueProperty, new Binding("Value"));
            combo.SetBinding(Selector.SelectedValuePathProperty, new Binding("SelectedValuePath"));

            // This must be the grid item so that all four bindings above find their paths.
            combo.DataContext = pgItem;

            var editor = new CustomValueEditor(label, pgItem, combo, double.NaN, double.PositiveInfinity);

            return editor;
        }
    }
}
