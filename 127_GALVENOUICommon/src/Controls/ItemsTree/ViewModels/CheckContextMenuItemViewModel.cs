namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels {
  using System;
  using System.Collections.ObjectModel;
  using System.Windows;

  /// <summary>
  /// Context menu item with check box.
  /// </summary>
  public class CheckContextMenuItemViewModel : GenericContextMenuItemViewModel {
    private bool isChecked;
    private string id;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">Right text item.</param>
    /// <param name="imageURI">Image.</param>
    /// <param name="tooltip">Tooltip item.</param>
    /// <param name="id">Unique key.</param>
    /// <param name="subMenu">Child submenu.</param>
    public CheckContextMenuItemViewModel(
      string name,
      string imageURI,
      string tooltip,
      string id,
      ObservableCollection<IContextMenuItemViewModel> subMenu = null)
      : base(name, null, imageURI, tooltip, subMenu) {
      // With a field default of false this assignment does not change the value, so IsCheckedEvent
      // is not raised during construction.
      this.IsChecked = false;
      // Assigned to the field directly, so no property change notification is raised while the
      // object is being built.
      this.id = id;
    }

    /// <summary>
    /// Gets or sets the IsChecked property. This property determines whether is check box checked.
    /// </summary>
    public bool IsChecked {
      get { return this.isChecked; }
      set {
        // The event fires only when SetProperty reports a real change; re-setting the same state
        // raises nothing. Handlers receive null instead of EventArgs.
        if (SetProperty(ref isChecked, value)) {
          this.IsCheckedEvent?.Invoke(this, null);
        }
      }
    }

    /// <summary>
    /// Gets or sets the Id property. This property contains the unique key.
    /// </summary>
    public string Id {
      get { return this.id; }
      // Id stays settable after construction; nothing here keeps it unique among menu items.
      set { SetProperty(ref id, value); }
    }

    /// <summary>
    /// Event is raised when IsChecked changes.
    /// </summary>
    public event EventHandler? IsCheckedEvent;
  }
}
