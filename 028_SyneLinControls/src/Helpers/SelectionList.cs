/*
 * Keeps a bindable item list together with one selected item. The setters keep the selection
 * within the list, or at default(T) when the list is empty. Changes go out both as property-change
 * notifications through SetProperty and as a separate SelectedItemChanged event, and both are
 * raised only when the stored value really changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using PrideZa.Mvvm.Vm;

namespace SyneLin.Controls.Helpers
{
    public class SelectionList<T> : BindableBase, ISelectionList<T>    
    {
        #region ISelectionList implementation
        private ObservableCollection<T> _items = new ObservableCollection<T>();
        public ObservableCollection<T> Items 
        {
            get { return _items; }
            // A null list is ignored. A new non-empty list selects its first item through the
            // SelectedItem setter, so [a, b] selects a. An empty list resets the selection to
            // default(T), raising the event only if something was selected before.
            set
            {
                if (value != null)
                {
                    SetProperty(ref _items, value);
                    if (Items.Any())
                        SelectedItem = Items[0];
                    else if (SetProperty(ref _selectedItem, default(T), nameof(SelectedItem)))
                        SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                }
                
            }
        }

        private T _selectedItem;
        public T SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // A non-null value must already be in Items, or an ArgumentException is thrown.
                // Selecting the item that is already selected raises no event.
                if (value != null)
                {
                    if (!Items.Contains(value))
                        throw new ArgumentException("Value must be present in Items collection");

                    if (SetProperty(ref _selectedItem, value))
                    {
                        SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
                else
                {
                    // Null falls back to the first item when there is one, so the selection can't
                    // be cleared while the list holds items.
                    if(Items.Any())
                    {
						if (SetProperty(ref _selectedItem, Items.First()))
						{
							SelectedItemChanged?.Invoke(this, EventArgs.Empty);
						}

					}
                    else
                        if (SetProperty(ref _selectedItem, default(T)))
                    {
                        SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        public event EventHandler SelectedItemChanged;

		#endregion
    }
}
