/*
 * Tree node whose SelectElement command passes its IHierarchicalItem parameter to a
 * caller-supplied callback, given in the full constructor or later through SetCommand. CanExecute
 * returns true for any parameter, so this class never disables the command.
 */
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class ListSelectorItem : HierarchicalItem
    {
        /// <summary>
        /// propertyInfo reaches the full base constructor, which enables update dispatch.
        /// </summary>
        public ListSelectorItem(string title, string content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, Action<IHierarchicalItem> callback, PropertyInfo propertyInfo)
            : base(title, content, parent, subItems, propertyInfo)
        {
            SelectElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        /// <summary>
        /// SelectElement remains null until SetCommand is called.
        /// </summary>
        public ListSelectorItem()
            : base()
        {
        }

        public void SetCommand(Action<IHierarchicalItem> callback)
        {
            SelectElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        public ICommand SelectElement { get; set; }

        private bool CanExecute(IHierarchicalItem parameter)
        {
            return true;
        }
    }
}
