namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels {
  using System;
  using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
  using System.Collections.ObjectModel;

  /// <summary>
  /// Tree item view model with check box with a Guid value as the tree item.
  /// </summary>
  public sealed class CheckBoxTreeItemViewModelGuid : CheckBoxTreeItemViewModel<Guid> {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">Left text item.</param>
    /// <param name="contextMenu">Right click menu.</param>
    /// <param name="isGroupNode">Draw thin if group node.</param>
    /// <param name="nodes">Child nodes.</param>
    /// <param name="isChecked">Is the check box checked.</param>
    /// <param name="treeDescriptor">The tree item descriptor.</param>
    public CheckBoxTreeItemViewModelGuid(
      string name,
      ObservableCollection<IContextMenuItemViewModel> contextMenu,
      bool isGroupNode,
      ObservableCollection<ITreeItemViewModel<Guid>> nodes,
      bool isChecked,
      ITreeDescriptor<Guid> treeDescriptor)
      : base(name, contextMenu, isGroupNode, nodes, isChecked, treeDescriptor) {
    }
  }
}
