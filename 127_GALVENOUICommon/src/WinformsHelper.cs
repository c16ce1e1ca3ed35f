using System.Windows.Forms;

namespace GALVENO.UI.Common
{
	public static class WinformsHelper
	{
		/// <summary>
		/// Ensures that height and width of child control will be the same as parent control.
		/// Warning: Doesn't solve Dock.
		/// </summary>
		/// <param name="child">HostPanel is advised for child.</param>
		public static void HandleParentSizeChanged(Control child)
		{
			// The child must have a parent. Only size is copied, not location, so call this on
			// each parent resize.
			var parent = child.Parent;
			child.Height = parent.Height;
			child.Width = parent.Width;
		}
	}
}
