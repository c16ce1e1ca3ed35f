/*
 * Code-behind for the combobox view, a grid container item whose content comes from its XAML.
 */
using PrideZa.PropertyGrid.Presentation.Controls;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls.Views;

/// <summary>
///     Interaction logic for ComboboxControlView.xaml
/// </summary>
public partial class ComboboxControlView : PGContainerItem
{
	public ComboboxControlView()
	{
		InitializeComponent();
	}
}
