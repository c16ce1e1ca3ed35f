namespace GALVENO.GraphlorlaNex
{
	public static class ViewportHelper
	{
		/// <summary>
		/// Only the four names below act; any other name does nothing but still redraws the
		/// viewport.
		/// </summary>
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
				default:
					break;
			}

			// Runs for every name, including unknown ones.
			viewport.Invalidate();
		}

		/// <summary>
		/// True only for the six picking and rectangle or polygon selection modes; any other mode
		/// counts as not selecting.
		/// </summary>
		public static bool IsSelectionModeActive(this IViewport viewport)
		{
			return viewport.ViewActionMode == ViewActionMode.PickAll ||
				viewport.ViewActionMode == ViewActionMode.VectorSelection ||
				viewport.ViewActionMode == ViewActionMode.PickGroup ||
				viewport.ViewActionMode == ViewActionMode.VectorGroup ||
				viewport.ViewActionMode == ViewActionMode.RectSel ||
				viewport.ViewActionMode == ViewActionMode.PolygonSel;
		}
	}
}
