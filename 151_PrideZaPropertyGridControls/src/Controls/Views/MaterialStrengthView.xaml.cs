using PrideZa.PropertyGrid.Presentation.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls.Views;

/// <summary>
/// Interaction logic for MaterialStrengthView.xaml
/// </summary>
public partial class MaterialStrengthView : PGContainerItem
{
    /// <summary>
    /// Loads the XAML, which hosts the DataGrid named dgData.
    /// </summary>
    public MaterialStrengthView()
    {
        InitializeComponent();
    }
}
