/*
 * Tree node with an AddElement command that forwards its IHierarchicalItem parameter to a
 * callback.
 */
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class SelectorItem : HierarchicalItem
    {
        /// <summary>
        /// Passes null content and a null PropertyInfo, so the item's own change notifications
        /// dispatch nothing unless SetPropertyInfo is called later.
        /// </summary>
        public SelectorItem(string title, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, Action<IHierarchicalItem> callback)
            : base(title, null, parent, subItems, null)
        {
            AddElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        /// <summary>
        /// AddElement stays null until SetCommand.
        /// </summary>
        public SelectorItem()
            : base()
        {
        }

        public void SetCommand(Action<IHierarchicalItem> callback)
        {
            AddElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        public ICommand AddElement { get; set; }

        /// <summary>
        /// This never blocks the command.
        /// </summary>
        private bool CanExecute(IHierarchicalItem parameter)
        {
            return true;
        }
    }
}
