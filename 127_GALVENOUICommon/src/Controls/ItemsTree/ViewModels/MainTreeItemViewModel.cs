/*
 * Provides a tree node view model for ITreeItemViewModel with no rename commands and no
 * ChangedName buffer, plus a sealed variant that fixes the key type to Guid. Name, selection,
 * expansion, enabled and visibility state notify through SetProperty. IsEditable, IsEditableMode,
 * Collapsed, Nodes and ContextMenuItems are plain auto-properties that raise no notification.
 */
using System;
using System.Collections.ObjectModel;
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using PrideZa.Mvvm.Vm;

namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels
{
    /// <summary>
    /// Closes T over Guid and passes every constructor argument to the base unchanged.
    /// </summary>
    public sealed class MainTreeItemViewModelGuid : MainTreeItemViewModel<Guid>
    {
        public MainTreeItemViewModelGuid(string name, ObservableCollection<IContextMenuItemViewModel> contextMenu, bool isGroupNode, ObservableCollection<ITreeItemViewModel<Guid>> nodes, ITreeDescriptor<Guid> treeDescriptor) 
            : base(name, contextMenu, isGroupNode, nodes, treeDescriptor)
        {
        }
    }

    public class MainTreeItemViewModel<T> : BindableBase, ITreeItemViewModel<T>
    {
        /// <summary>
        /// Kept apart from IsVisible: it defaults to true, the constructor never sets it, and it
        /// raises no change notification.
        /// </summary>
        public bool Visible { get; set; } = true;

        private bool isSelected;
        private string name;
        private bool isGroupNode;
        /// <summary>
        /// Set here rather than in the constructor, so every node starts expanded.
        /// </summary>
        private bool isExpanded = true;
        private bool isEnabled;
        private bool isVisible;

        public MainTreeItemViewModel(string name, ObservableCollection<IContextMenuItemViewModel> contextMenu, bool isGroupNode, ObservableCollection<ITreeItemViewModel<T>> nodes, ITreeDescriptor<T> treeDescriptor)
        {
            Name = name;
            ContextMenuItems = contextMenu;
            Nodes = nodes;
            TreeDescriptor = treeDescriptor;
            // IsEditable and IsEditableMode are plain properties here, so setting them after
            // construction does not notify bound views.
            IsEditable = false;
            IsEditableMode = false;
            IsGroupNode = isGroupNode;
            IsEnabled = true;
            IsVisible = true;
        }

        public bool IsGroupNode
        {
            get => this.isGroupNode;
            set => this.SetProperty(ref this.isGroupNode, value);
        }

        public bool IsExpanded
        {
            get => this.isExpanded;
            set => this.SetProperty(ref this.isExpanded, value);
        }

        public bool Collapsed { get; set; }
        
        public ObservableCollection<ITreeItemViewModel<T>> Nodes { get; set; }

        public ITreeDescriptor<T> TreeDescriptor { get; }

        public bool IsEditable { get; set; }

        public bool IsEditableMode { get; set; }

        public bool IsSelected
        {
            get => this.isSelected;
            // Unlike the gated setter in GenericTreeItemViewModel, any value is stored whatever
            // IsEnabled holds.
            set => this.SetProperty(ref this.isSelected, value);
        }

        public bool IsEnabled
        {
            get => this.isEnabled;
            set => this.SetProperty(ref this.isEnabled, value);
        }

        public ObservableCollection<IContextMenuItemViewModel> ContextMenuItems { get; set; }

        public string Name
        {
            get => this.name;
            set => this.SetProperty(ref this.name, value);
        }

        public bool IsVisible
        {
            get => this.isVisible;
            set => this.SetProperty(ref this.isVisible, value);
        }
    }
}
