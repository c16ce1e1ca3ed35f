/*
 * Code-behind for the sidebar control; it only loads its markup.
 */
using System.Windows.Controls;

namespace PrideZa.Launcher.Views;

public partial class SidebarView : UserControl
{
    public SidebarView()
    {
        this.InitializeComponent();
    }
}
