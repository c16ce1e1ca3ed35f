/*
 * Read-only context menu entry for this tree; unlike the ItemsTree variant, ToolTip is an object,
 * the image is a URI string, and IsEnabled cannot be set.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems
{
    public interface IContextMenuItemViewModel : INotifyPropertyChanged
    {
        ObservableCollection<IContextMenuItemViewModel> SubMenu { get; set; }
        string Name { get; }
        object ToolTip { get; }
        ICommand Command { get; }
        string ImageUri { get; }
        bool IsSeparator { get; }
        bool IsEnabled { get; }
    }
}
