/*
 * Code-behind for a XAML view; it only loads its markup components.
 */
namespace ConModeler.ConnectionPlugIn.View;

public partial class SelectBitmapPGItem
{
    public SelectBitmapPGItem()
    {
        InitializeComponent();
    }
}
