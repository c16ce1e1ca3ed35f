using System.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.Images;

/// <summary>
/// Interaction logic for TargetIcon.xaml
/// </summary>
public partial class TargetIcon : UserControl
{
	/// <summary>
	/// Builds the icon's visual tree from TargetIcon.xaml.
	/// </summary>
	public TargetIcon()
	{
		InitializeComponent();
	}
}
