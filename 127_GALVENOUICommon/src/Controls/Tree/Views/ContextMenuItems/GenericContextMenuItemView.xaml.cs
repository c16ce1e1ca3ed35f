/*
 * Code-behind for a XAML-defined context menu item view; it only loads its markup.
 */
using GALVENO.UI.Common.Controls.Tree.ViewModels;

namespace GALVENO.UI.Common.Controls.Tree.Views.ContextMenuItems;

public partial class GenericContextMenuItemView
{
    public GenericContextMenuItemView()
    {
        InitializeComponent();
    }
}
