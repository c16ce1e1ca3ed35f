/*
 * Exposes the tree's read-only selection as a bindable property, ExtSelectedItem. Selections made
 * in the tree are copied into the property, and values set on the property select the matching
 * item container.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls;

public class ExtendedTreeView : TreeView
{
    public static readonly	DependencyProperty SelectedItem_Property = DependencyProperty.Register("ExtSelectedItem", typeof(object), typeof(ExtendedTreeView), new UIPropertyMetadata(null, OnExtSelectedItemChanged));

    public ExtendedTreeView()
    {
        this.SelectedItemChanged += OnSelectedItemChanged;
    }

    private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // A null selection is not copied, so clearing the tree's selection keeps the last bound
        // value.
        if (this.SelectedItem != null)
            SetValue(SelectedItem_Property, SelectedItem);
    }

    public object ExtSelectedItem
    {
        get { return GetValue(SelectedItem_Property); }
        set { SetValue(SelectedItem_Property, value); }
    }

    public static void OnExtSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ExtendedTreeView tree = d as ExtendedTreeView;
        // The lookup uses this tree's own container generator, which holds the top-level item
        // containers; when no TreeViewItem is found, the selection is left unchanged.
        if (tree.ItemContainerGenerator.ContainerFromItem(e.NewValue) is TreeViewItem item)
            item.IsSelected = true;
    }
}
