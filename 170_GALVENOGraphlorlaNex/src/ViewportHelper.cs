/*
 * Adds extension methods to IViewport. InvokeMethod maps a fixed set of command strings to
 * viewport calls, and IsSelectionModeActive reports whether the current action mode is one of six
 * selection modes.
 */
namespace GALVENO.GraphlorlaNex
{
	public static class ViewportHelper
	{
		public static void InvokeMethod(this IViewport viewport, string methodName)
		{
			switch (methodName)
			{
				case "SetViewToHome":
					viewport.SetViewToHome();
					break;
				case "ZoomFit":
					viewport.ZoomFit();
					break;
				case "SetViewToClippingBox_TRUE":
					viewport.SetViewToClippingBox(true);
					break;
				case "SetViewToClippingBox_FALSE":
					viewport.SetViewToClippingBox(false);
					break;
				// An unknown name runs no command, but the viewport is still invalidated below.
				default:
					break;
			}

			// This runs after every case, unknown names included.
			viewport.Invalidate();
		}

		public static bool IsSelectionModeActive(this IViewport viewport)
		{
			return viewport.ViewActionMode == ViewActionMode.SelectByPick ||
				viewport.ViewActionMode == ViewActionMode.SelectByBox ||
				viewport.ViewActionMode == ViewActionMode.SelectVisibleByPick ||
				viewport.ViewActionMode == ViewActionMode.SelectVisibleByPickDynamic ||
				viewport.ViewActionMode == ViewActionMode.SelectVisibleByBox ||
				viewport.ViewActionMode == ViewActionMode.SelectByBoxEnclosed;
		}
	}
}
