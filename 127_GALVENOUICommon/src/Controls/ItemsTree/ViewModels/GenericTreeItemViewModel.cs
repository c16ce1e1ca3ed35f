/*
 * Holds the bindable state of one tree node keyed by T: its name, children, context menu,
 * descriptor and flags for selection, expansion, visibility and editing. Field-backed properties
 * notify through SetProperty, while Collapsed, Nodes and ContextMenuItems do not. Renaming goes
 * through a ChangedName buffer, which either command copies into Name before leaving edit mode.
 */
using PrideZa.Mvvm.Vm;
using System.Collections.ObjectModel;
using System.Windows.Input;
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using PrideZa.Mvvm.Command;

namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels
{
    public class GenericTreeItemViewModel<T> : BindableBase, ITreeItemViewModel<T>
    {
        private bool isEditable;

        private bool isEditableMode;

        private bool isEnabled;

        private bool isGroupNode;

        private bool isSelected;

        private string name;

        /// <summary>
        /// Pending rename text, which either command copies into name.
        /// </summary>
        private string changedName;

        private bool isExpanded;

        private bool isVisible;

        private string toolTip;

        public GenericTreeItemViewModel(string name, ObservableCollection<IContextMenuItemViewModel> contextMenu, bool isGroupNode, ObservableCollection<ITreeItemViewModel<T>> nodes, ITreeDescriptor<T> treeDescriptor)
        {
            IsEditable = false;
            IsEditableMode = false;
            Name = name;
            // Seeding the buffer with the name means a commit with no edit leaves Name unchanged.
            ChangedName = name;
            ContextMenuItems = contextMenu;
            Nodes = nodes;
            TreeDescriptor = treeDescriptor;
            IsGroupNode = isGroupNode;
            IsEnabled = true;
            // Both commands are built once and exposed get-only, so bindings always see the same
            // instances.
            KeyPressedCommand = new DelegateCommand(OnEnterKeyPressed);
            OnLostFocusCommand = new DelegateCommand(OnLostFocus);
            IsVisible = true;
            IsExpanded = true;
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


        /// <summary>
        /// True only for a non-null, non-empty Nodes. It is computed on each read and raises no
        /// change notification when Nodes or its contents change.
        /// </summary>
        public bool HasChildren => this.Nodes != null && this.Nodes?.Count != 0;

        public ICommand KeyPressedCommand { get; }
        
        public ICommand OnLostFocusCommand { get; }

        public ObservableCollection<ITreeItemViewModel<T>> Nodes { get; set; }

        public ITreeDescriptor<T> TreeDescriptor { get; }

        public bool IsEditable
        {
            get => this.isEditable;
            set => this.SetProperty(ref this.isEditable, value);
        }

        public bool IsSelected
        {
            get => this.isSelected;
            // Stores value && IsEnabled, so setting true on a disabled item stores false.
            // IsEnabled is checked only at the moment of setting.
            set => this.SetProperty(ref this.isSelected, value && this.IsEnabled);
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

        public string ChangedName
        {
            get => changedName;
            set => SetProperty(ref this.changedName, value);
        }

        public bool IsVisible
        {
            get => this.isVisible;
            set => this.SetProperty(ref this.isVisible, value);
        }

        public bool IsEditableMode
        {
            get => this.isEditableMode;
            set => this.SetProperty(ref this.isEditableMode, value);
        }

        public string? ToolTip
        {
            get => toolTip;
            set => this.SetProperty(ref this.toolTip, value);
        }

        /// <summary>
        /// Commits the rename: with ChangedName edited to X, Name becomes X and edit mode ends. The
        /// method does no key check of its own.
        /// </summary>
        private void OnEnterKeyPressed()
        {
            Name = ChangedName;
            IsEditableMode = false;
        }

        /// <summary>
        /// Runs the same commit as OnEnterKeyPressed, so losing focus keeps the edit instead of
        /// discarding it.
        /// </summary>
        private void OnLostFocus()
        {
            Name = ChangedName;
            IsEditableMode = false;
        }
    }
}
