namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels {
  using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
  using System.Collections.ObjectModel;
  using System.Windows;

  /// <summary>
  /// Tree item with check box.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class CheckBoxTreeItemViewModel<T> : GenericTreeItemViewModel<T> {
    /// <summary>
    /// Backing field for IsChecked, written only through SetProperty so bound check boxes receive
    /// change notifications.
    /// </summary>
    private bool _isChecked;

    /// <summary>
    /// Starts true, so the check box is enabled unless a caller turns it off after construction.
    /// </summary>
    private bool _isCheckBoxEnabled = true;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">Left text item.</param>
    /// <param name="contextMenu">Right click menu.</param>
    /// <param name="isGroupNode">Draw thin if group node.</param>
    /// <param name="nodes">Child nodes.</param>
    /// <param name="isChecked">Is the check box checked.</param>
    public CheckBoxTreeItemViewModel(
      string name,
      ObservableCollection<IContextMenuItemViewModel> contextMenu,
      bool isGroupNode,
      ObservableCollection<ITreeItemViewModel<T>> nodes,
      bool isChecked,
      ITreeDescriptor<T> treeDescriptor)
      : base(name, contextMenu, isGroupNode, nodes, treeDescriptor) {
      // Goes through the property setter rather than the field, so the initial value passes
      // through SetProperty after the base constructor has run.
      this.IsChecked = isChecked;
    }

    /// <summary>
    /// Gets or sets the IsChecked property. This property determines whether is item checked.
    /// </summary>
    public bool IsChecked {
      get { return this._isChecked; }
      // SetProperty raises a change notification only when the value differs, so setting the same
      // state again is a no-op for the view.
      set { this.SetProperty(ref this._isChecked, value); }
    }

    /// <summary>
    /// Gets or sets the IsCheckBoxEnabled property. This determines whether is checkbox enabled.
    /// </summary>
    public bool IsCheckBoxEnabled {
      get { return this._isCheckBoxEnabled; }
      set { this.SetProperty(ref this._isCheckBoxEnabled, value); }
    }
  }
}
