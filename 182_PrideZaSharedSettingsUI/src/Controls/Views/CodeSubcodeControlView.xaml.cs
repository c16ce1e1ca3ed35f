/*
 * Lays out a property grid container item in four columns: a label, two auto-sized columns and a
 * last column that fills the remaining width.
 */
using PrideZa.PropertyGrid.Presentation.Controls;
using System.Collections.Generic;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls.Views;

public partial class CodeSubcodeControlView : PGContainerItem
{
	public CodeSubcodeControlView()
	{
		InitializeComponent();
	}

	protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
	{
		return new[]
		{
			new ColumnDefinition
			{
				// The shared size group makes this label column take the same width as other label
				// columns in the group, so labels line up across items.
				Width = System.Windows.GridLength.Auto,
				SharedSizeGroup = _actualLabelColumnSharedSizeGroup
			},
			new ColumnDefinition
			{
				Width = System.Windows.GridLength.Auto,
				MinWidth = 48
			},
			new ColumnDefinition
			{
				Width = System.Windows.GridLength.Auto,
				MinWidth = 50
			},
			new ColumnDefinition
			{
				Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star),
			}
		};
	}
}
