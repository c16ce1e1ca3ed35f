/*
 * Text input node with a RemoveElement command that passes its IHierarchicalItem parameter to a
 * callback, given in the constructor or later through SetCommand.
 */
using PrideZa.Mvvm.Command;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Services;
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class RemovableTextInputItem : HierarchicalItem
    {
        /// <summary>
        /// The full base constructor subscribes to change notifications, so content edits are
        /// dispatched as updates when propertyInfo is not null.
        /// </summary>
        public RemovableTextInputItem(string title, string content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, Action<IHierarchicalItem> callback, PropertyInfo propertyInfo)
            : base(title, content, parent, subItems, propertyInfo)
        {
            RemoveElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        /// <summary>
        /// Leaves RemoveElement null until SetCommand is called.
        /// </summary>
        public RemovableTextInputItem()
            : base()
        {
        }

        public void SetCommand(Action<IHierarchicalItem> callback)
        {
            RemoveElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        public ICommand RemoveElement { get; set; }

        private void ExecuteRemoveElement()
        {
            RaisePropertyChanged(this.Title);
        }

        /// <summary>
        /// Returns true for any parameter, so the command is always executable.
        /// </summary>
        private bool CanExecute(IHierarchicalItem parameter)
        {
            return true;
        }
    }
}
