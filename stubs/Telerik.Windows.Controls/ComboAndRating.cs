// Stands in for the Telerik WPF combo box (a plain WPF combo box: the property grid's old-style
// combo editors, 172; the events on which it selects all its text, 028's grid combo column) and
// the rating control (a plain control: the design browser's rating row, 107).
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
	public class RadComboBox : ComboBox
	{
		public SelectAllTextEvents SelectAllTextEvent { get; set; }
	}

	[System.Flags]
	public enum SelectAllTextEvents
	{
		None = 0,
		GotFocus = 1,
		DropDownOpen = 2,
		DropDownClose = 4,
		All = GotFocus | DropDownOpen | DropDownClose,
	}

	public class RadRating : Control
	{
	}
}
