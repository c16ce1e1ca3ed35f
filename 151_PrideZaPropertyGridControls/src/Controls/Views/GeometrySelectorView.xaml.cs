using PrideZa.PropertyGrid.Presentation.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls.Views;

/// <summary>
/// Interaction logic for GeometrySelectorView.xaml
/// </summary>
public partial class GeometrySelectorView : PGContainerItem
{
    /// <summary>
    /// Loads the XAML; the container declares no child content of its own.
    /// </summary>
    public GeometrySelectorView()
    {
        InitializeComponent();
    }
}
