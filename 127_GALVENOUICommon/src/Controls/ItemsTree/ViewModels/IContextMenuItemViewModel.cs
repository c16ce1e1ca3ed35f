/*
 * Describes one entry of a tree context menu by its text, tooltip, image and command; nested
 * entries sit in its own settable SubMenu collection, and IsEnabled can be changed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;

namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels
{
    public interface IContextMenuItemViewModel : INotifyPropertyChanged
    {
        ObservableCollection<IContextMenuItemViewModel> SubMenu { get; set; }

        string Name { get; }

        string Tooltip { get; }

        ICommand Command { get; }

        ImageSource ImageSrc { get; }

        bool IsSeparator { get; }

        bool IsEnabled { get; set; }
    }
}
