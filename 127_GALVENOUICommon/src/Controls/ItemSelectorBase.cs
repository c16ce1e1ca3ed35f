/*
 * Base for controls that move items between an available list and a selected list. Each list-type
 * dependency property routes its change callback through a static handler into a protected virtual
 * hook, and the base hooks do nothing. Subclasses use SwitchItems to move entries, set IsModified,
 * and call NotifyItemsChanged to tell listeners the lists changed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls;

public class ItemSelectorBase : ContentControl
{
    public static readonly DependencyProperty AvailableItemsProperty
                               = DependencyProperty.Register(nameof(AvailableItems), typeof(IList), typeof(ItemSelectorBase),
                                           new UIPropertyMetadata(null, OnAvailableItemsChanged));

    public IList AvailableItems
    {
        get => (IList)GetValue(AvailableItemsProperty);
        set => SetValue(AvailableItemsProperty, value);
    }

    public static readonly DependencyProperty SelectedItemsProperty
                               = DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(ItemSelectorBase),
                                           new UIPropertyMetadata(null, OnSelectedItemsChanged));

    public IList SelectedItems
    {
        get => (IList)GetValue(SelectedItemsProperty);
        set => SetValue(SelectedItemsProperty, value);
    }

    public static readonly DependencyProperty HeaderProperty
                               = DependencyProperty.Register(nameof(Header), typeof(object), typeof(ItemSelectorBase),
                                           new UIPropertyMetadata(null));

    /// <summary>
    /// Column definitions for the item display. On change, only the new value is forwarded to
    /// SetDisplayMemberPaths.
    /// </summary>
    public IEnumerable<ValueDescriptionPair> DisplayMemberPaths
    {
        get => (IEnumerable<ValueDescriptionPair>)GetValue(DisplayMemberPathsProperty);
        set => SetValue(DisplayMemberPathsProperty, value);
    }

    public object Header
    {
        get => GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public static readonly DependencyProperty DisplayMemberPathsProperty
                               = DependencyProperty.Register(nameof(DisplayMemberPaths), typeof(IEnumerable<ValueDescriptionPair>), typeof(ItemSelectorBase),
                                           new UIPropertyMetadata(null, new PropertyChangedCallback(OnDisplayMemberPathsChanged)));

    /// <summary>
    /// Adds every element of items to to, then removes each one from from in a second pass over a
    /// copied list. This keeps from unchanged while items is still being enumerated, which matters
    /// when items is from itself or a view over it. IList.Remove drops one occurrence per call, so
    /// each duplicate is added and removed once.
    /// </summary>
    protected static void SwitchItems(IEnumerable items, IList from, IList to)
    {
        List<object> toSwitch = new List<object>();

        foreach (object obj in items)
        {
            to.Add(obj);
            toSwitch.Add(obj);
        }

        foreach (object obj in toSwitch)
        {
            from.Remove(obj);
        }
    }

    /// <summary>
    /// Only subclasses can set this. ItemSelectorControl reads it from its selector to decide
    /// whether Commit reports a change and whether Cancel restores the lists.
    /// </summary>
    public bool IsModified { get; protected set; }

    protected virtual void OnAvailableItemsChanged(IList oldItems, IList newItems) { }
    protected virtual void OnSelectedItemsChanged(IList oldItems, IList newItems) { }
    protected virtual void SetDisplayMemberPaths(IEnumerable<ValueDescriptionPair> paths) { }

    public event NotifyCollectionChangedEventHandler ItemsChanged;

    /// <summary>
    /// A Reset action tells listeners to re-read the whole lists rather than apply a single change.
    /// Nothing is raised when no handler is attached.
    /// </summary>
    protected void NotifyItemsChanged()
    {
        if (ItemsChanged != null)
            ItemsChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Dependency property metadata needs a static callback, so this forwards to the instance hook
    /// with the old and new lists.
    /// </summary>
    private static void OnAvailableItemsChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
        ItemSelectorBase self = element as ItemSelectorBase;
        self.OnAvailableItemsChanged(args.OldValue as IList, args.NewValue as IList);
    }

    private static void OnSelectedItemsChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
        ItemSelectorBase self = element as ItemSelectorBase;
        self.OnSelectedItemsChanged(args.OldValue as IList, args.NewValue as IList);
    }

    private static void OnDisplayMemberPathsChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
    {
        ItemSelectorBase self = element as ItemSelectorBase;
        self.SetDisplayMemberPaths(args.NewValue as IEnumerable<ValueDescriptionPair>);
    }
}
