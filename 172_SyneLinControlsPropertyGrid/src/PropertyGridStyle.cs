using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyneLin.Controls.PropertyGrid
{
	/// <summary>
	/// The property grid control: here the look its rows and editors read (the grid itself, its
	/// rows' layout and item source, is in no part).
	/// </summary>
	public partial class PropertyGrid : Control
	{
		/// <summary>
		/// The old look: Telerik combo boxes and labels of normal weight; the new one (default) takes
		/// WPF combo boxes and semi-bold labels.
		/// </summary>
		public static bool OldStyle;

		/// <summary>
		/// Background of the label of the selected row (its text is white): the system's highlight
		/// colour.
		/// </summary>
		public static Color backgroundColorFocused = SystemColors.HighlightColor;
	}
}
