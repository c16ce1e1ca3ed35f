/*
 * Lays out a property grid container item as a label column with a shared width, followed by three
 * equal star columns that are each at least 90 wide.
 */
using PrideZa.PropertyGrid.Presentation.Controls;
using System.Collections.Generic;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls.Views;

public partial class PresentationUnitControlView : PGContainerItem
{
	public PresentationUnitControlView()
	{
		InitializeComponent();
	}

	protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
	{
		return new[]
		{
			new ColumnDefinition
			{
				// Worked case: with 330 units left after the label, each of the three star columns
				// gets 110; when less than 270 is left, the 90 minimums hold and each column stays
				// at 90.
				Width = System.Windows.GridLength.Auto,
				SharedSizeGroup = _actualLabelColumnSharedSizeGroup
			},
			new ColumnDefinition
			{
				Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star),
				MinWidth = 90
			},
			new ColumnDefinition
			{
				Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star),
				MinWidth = 90
			},
			new ColumnDefinition
			{
				Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star),
				MinWidth = 90
			}
		};
	}
}
