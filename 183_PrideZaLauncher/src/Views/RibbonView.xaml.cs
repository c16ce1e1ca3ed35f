/*
 * Code-behind for the ribbon. It loads the markup and unchecks the dropdown toggle when the import
 * popup closes.
 */
using System.Windows.Controls;

namespace PrideZa.Launcher.Views;

public partial class RibbonView : UserControl
{
    public RibbonView()
    {
        this.InitializeComponent();
    }

    private void ImportPopup_Closed(object sender, System.EventArgs e)
    {
        // Keeps the toggle in step with the popup however it closes, for example by a click
        // outside it.
        this.DropdownButton.IsChecked = false;
    }
}
