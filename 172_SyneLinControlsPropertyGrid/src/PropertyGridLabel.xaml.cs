/*
 * Label for a property row; it is semibold unless PropertyGrid.OldStyle selects normal weight.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.PropertyGrid
{
	public partial class PropertyGridLabel:UserControl
	{
		public PropertyGridLabel()
		{
			this.InitializeComponent();
			this.FontWeight = PropertyGrid.OldStyle ? FontWeights.Normal : FontWeights.SemiBold;
		}
	}
}
