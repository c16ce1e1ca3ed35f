// Stands in for the Telerik WPF combo box (a plain WPF combo box: the property grid's old-style
// combo editors, 172) and the rating control (a plain control: the design browser's rating row,
// 107).
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
	public class RadComboBox : ComboBox
	{
	}

	public class RadRating : Control
	{
	}
}
