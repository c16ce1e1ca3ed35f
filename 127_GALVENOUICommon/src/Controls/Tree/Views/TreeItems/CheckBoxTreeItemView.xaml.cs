/*
 * Code-behind for a checkbox tree item view defined in XAML; the constructor only loads the
 * markup.
 */
using System.Windows.Controls;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.ViewModels;

namespace GALVENO.UI.Common.Controls.Tree.Views.TreeItems;

public partial class CheckBoxTreeItemView
{
    public CheckBoxTreeItemView()
    {
        InitializeComponent();
    }
}
