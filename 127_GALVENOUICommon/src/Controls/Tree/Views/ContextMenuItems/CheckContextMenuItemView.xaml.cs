/*
 * Code-behind for a context menu item view whose layout is defined in XAML; the constructor only
 * loads that markup.
 */
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.Tree.ViewModels;

namespace GALVENO.UI.Common.Controls.Tree.Views.ContextMenuItems;

public partial class CheckContextMenuItemView
{
    public CheckContextMenuItemView()
    {
        InitializeComponent();
    }
}
