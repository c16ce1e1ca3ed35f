/*
 * Text input node that also carries an AddElement command, which forwards its IHierarchicalItem
 * parameter to a callback given at construction or through SetCommand.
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
    public class TextInputSelectorItem : HierarchicalItem
    {
        /// <summary>
        /// The full base constructor subscribes to change notifications, so edits dispatch updates
        /// when propertyInfo is set.
        /// </summary>
        public TextInputSelectorItem(string title, string content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, Action<IHierarchicalItem> callback, PropertyInfo propertyInfo)
            : base(title, content, parent, subItems, propertyInfo)
        {
            AddElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        /// <summary>
        /// AddElement remains null until SetCommand.
        /// </summary>
        public TextInputSelectorItem()
            : base()
        {
        }

        public void SetCommand(Action<IHierarchicalItem> callback)
        {
            AddElement = new DelegateCommand<IHierarchicalItem>(callback, CanExecute);
        }

        public ICommand AddElement { get; set; }

        /// <summary>
        /// Returns true for any parameter, never disabling the command.
        /// </summary>
        private bool CanExecute(IHierarchicalItem parameter)
        {
            return true;
        }
    }
}
