/*
 * Clearing raises a Remove event listing every cleared item, in addition to the Reset event the
 * base Clear raises.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace GALVENO.Common.Collection;

public class RemoveAllObservableCollection<T> : ObservableCollection<T>
{
    protected override void ClearItems()
    {
        // The snapshot must be taken before base.ClearItems empties Items.
        IList list = new List<object>(Count);
        foreach (var item in Items)
            list.Add(item);

        base.ClearItems();

        //always notify about removal of all cleared items
        NotifyCollectionChangedEventArgs e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, list);
        // Comes after the base Reset notification, so listeners see Reset and then Remove.
        OnCollectionChanged(e);
    }
}
