/*
 * Code-behind for a XAML ribbon group that only loads its markup.
 */
namespace SyneLin.BimToConnections.Client.Main.View;

public partial class JointsRibbonGroupFluent
{
	public JointsRibbonGroupFluent()
	{
		InitializeComponent();
	}
}
