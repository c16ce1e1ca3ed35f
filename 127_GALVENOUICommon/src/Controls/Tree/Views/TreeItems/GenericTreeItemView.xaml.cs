/*
 * Code-behind for a XAML-defined tree item view; it only loads its markup.
 */
using GALVENO.UI.Common.Controls.Tree.ViewModels;

namespace GALVENO.UI.Common.Controls.Tree.Views.TreeItems;

public partial class GenericTreeItemView
{
    public GenericTreeItemView()
    {
        InitializeComponent();
    }
}
