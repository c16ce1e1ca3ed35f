// Stands in for Office2016Palette of the Telerik WPF controls: the accent colours of the Office 2016
// theme that the applications set from their brand's accent colour (179's UpdateColors, 129's
// window tools). It keeps the colours it is given; nothing is drawn with them.
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
	public class Office2016Palette
	{
		/// <summary>The palette of the application (one for all controls).</summary>
		public static Office2016Palette Palette { get; } = new Office2016Palette();

		public Color AccentColor { get; set; }

		public Color AccentFocusedColor { get; set; }

		public Color AccentMouseOverColor { get; set; }

		public Color AccentPressedColor { get; set; }
	}
}
