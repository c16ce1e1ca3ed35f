namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels {
  using GALVENO.UI.Common.Controls.ItemsTree.Commands;
  using GALVENO.UI.Common.Controls.ItemsTree.Helpers;
  using GALVENO.UI.Common.Controls.Tree.Helpers;
  using PrideZa.Mvvm.Vm;
  using System.Collections.ObjectModel;
  using System.Windows;
  using System.Windows.Input;
  using System.Windows.Media;

  /// <summary>
  /// Right click context menu.
  /// </summary>
  public class GenericContextMenuItemViewModel : BindableBase, IContextMenuItemViewModel {
    /// <summary>
    /// Defaults to true, so a menu item is enabled unless a caller disables it.
    /// </summary>
    private bool isEnabled = true;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="name">The item name.</param>
    /// <param name="command">The ICommand to invoke upon menu item click.</param>
    /// <param name="imageURI">The image for item.</param>
    /// <param name="tooltip">The tooltip for item.</param>
    /// <param name="subMenu">The collection of child items.</param>
    public GenericContextMenuItemViewModel(string name, ICommand? command, string imageURI, string tooltip, ObservableCollection<IContextMenuItemViewModel> subMenu = null, bool isSeparator = false) {
      // Name, Tooltip, ImageSrc and IsSeparator are get-only and are set once here; they raise no
      // change notifications afterwards.
      this.Name = name;
      this.Command = command;
      this.Tooltip = tooltip;
      // SubMenu may be null when the item has no children, which is the default for the optional
      // parameter.
      this.SubMenu = subMenu;
      this.IsSeparator = isSeparator;
      // The icon is resolved once at 16x16 from the URI; a later change of the source cannot
      // update ImageSrc because the property has no setter.
      this.ImageSrc = ImageSourceHelper.GetImageSourceFromURI(imageURI, IconSize.S16x16);
      // Passes this item to LoadedCommand, so the command is tied to the view model it belongs to.
      this.LoadedCommand = new LoadedCommand(this);
    }

    /// <summary>
    /// Gets or sets the SubMenu property. This property contains child submenu.
    /// </summary>
    public ObservableCollection<IContextMenuItemViewModel> SubMenu { get; set; }

    /// <summary>
    /// Gets the Name property. This property contains item name.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Gets the Tooltip property. This property contains tooltip.
    /// </summary>
    public string Tooltip { get; }

    /// <summary>
    /// Gets or sets the Command property. This property contains ICommand.
    /// </summary>
    public ICommand? Command { get; set; }

    /// <summary>
    /// Gets the ImageSrc property. This property contains image.
    /// </summary>
    public ImageSource ImageSrc { get; }

    /// <summary>
    /// Gets the IsSeparator property. This property contains whether it is separator or not.
    /// </summary>
    public bool IsSeparator { get; }

    /// <summary>
    /// Gets or sets the IsEnabled property. This property determines whether is item enabled.
    /// </summary>
    public bool IsEnabled {
      get { return isEnabled; }
      // IsEnabled raises change notifications, unlike Name or Tooltip, so it can be toggled while
      // the menu is shown.
      set { SetProperty(ref isEnabled, value); }
    }

    /// <summary>
    /// Gets or sets the Loaded property. This property contains ICommand.
    /// </summary>
    public ICommand LoadedCommand { get; set; }
  }
}
