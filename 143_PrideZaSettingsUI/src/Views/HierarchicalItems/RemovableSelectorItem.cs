/*
 * Tree node without content whose RemoveElement command passes a RemovableSelectorItem to a
 * caller-supplied callback. The command is always executable, since CanExecute returns true.
 */
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class RemovableSelectorItem : HierarchicalItem
    {
        /// <summary>
        /// Content is passed as null, but the PropertyInfo still lets the base class dispatch
        /// updates.
        /// </summary>
        public RemovableSelectorItem(string title, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo, Action<RemovableSelectorItem> callback)
            : base(title, null, parent, subItems, propertyInfo)
        {
            RemoveElement = new DelegateCommand<RemovableSelectorItem>(callback, CanExecute);
        }

        /// <summary>
        /// RemoveElement stays null until SetCommand provides a callback.
        /// </summary>
        public RemovableSelectorItem()
            : base()
        {
        }

        public void SetCommand(Action<RemovableSelectorItem> callback)
        {
            RemoveElement = new DelegateCommand<RemovableSelectorItem>(callback, CanExecute);
        }

        public ICommand RemoveElement { get; set; }

        private bool CanExecute(IHierarchicalItem parameter)
        {
            return true;
        }
    }
}
