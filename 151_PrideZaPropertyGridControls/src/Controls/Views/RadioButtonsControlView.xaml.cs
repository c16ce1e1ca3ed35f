/*
 * Code-behind for the radio buttons view; the constructor only loads its XAML content.
 */
using PrideZa.PropertyGrid.Presentation.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls.Views;

/// <summary>
/// Interaction logic for RadioButtonsControlView.xaml
/// </summary>
public partial class RadioButtonsControlView : PGContainerItem
{
    public RadioButtonsControlView()
    {
        InitializeComponent();
    }
}
