/*
 * Keeps the ordered list of rows of a property grid and turns their Value notifications into a
 * single OnChanged event. Add subscribes the collection to each item. RefreshAll asks every item
 * to reread its value. Dispose unsubscribes from the items, disposes those that implement
 * IDisposable, and drops the list. The extension looks up an item by name and sets its visibility.
 */
namespace SyneLin.Controls.PropertyGrid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class PGItemCollection : IEnumerable<IPropertyGridItem>, IDisposable
    {
        private List<IPropertyGridItem> myList;

        public PGItemCollection()
        {
            this.myList = new List<IPropertyGridItem>();
        }

        public IPropertyGridItem this[string name]
        {
            get
            {
                // This is a linear search returning the first item with that Name, or null. With
                // duplicate names, the later items cannot be reached through the indexer.
                return this.myList.FirstOrDefault(it => it.Name == name);
            }
        }

        /// <summary>
        /// Fires with the item for each Value notification it raises, after PGItem has applied its
        /// own suppression.
        /// </summary>
        public event Action<IPropertyGridItem> OnChanged;

        public void Add(IPropertyGridItem item)
        {
            this.myList.Add(item);
            // An item added twice is subscribed twice, and Dispose then removes only one of the
            // handlers.
            item.PropertyChanged += this.item_PropertyChanged;
        }

        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (OnChanged != null && e.PropertyName == "Value")
            {
                OnChanged(sender as IPropertyGridItem);
            }
        }

        public void RefreshAll()
        {
            foreach (var property in myList)               
            {
                // Each PGItem.Refresh raises a direct Value notification, so OnChanged fires once
                // per value item. Headers do nothing.
                property.Refresh();
            }
        }

        IEnumerator<IPropertyGridItem> IEnumerable<IPropertyGridItem>.GetEnumerator()
        {
            return this.myList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.myList.GetEnumerator();
        }

        public void Dispose()
        {
            if (myList != null)
            {
                foreach (var item in myList)
                {
                    item.PropertyChanged -= this.item_PropertyChanged;
                    if (item is IDisposable)
                    {
                        (item as IDisposable).Dispose();
                    }
                }
                // After this, the indexer, Add, RefreshAll and enumeration throw on the null list.
                // A second Dispose is skipped by the null check.
                myList = null;
            }
        }
    }

    public static class PGItemCollectionExtensions
    {
        public static void IsVisible(this PGItemCollection collection, string name, bool visible)
        {
            // A null collection, an empty name or an unknown name leaves everything unchanged.
            if (collection == null || string.IsNullOrEmpty(name))
            {
                return;
            }

            var it = collection[name];
            if (it == null)
            {
                return;
            }

            it.Show = visible;
        }
    }
}
