namespace SyneLin.Controls
{
	using System.Reflection;

	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;

	/// <summary>
	/// Extend RadGridView functions
	/// </summary>
	public static class RadGridViewExtension
	{
		/// <summary>
		/// Get ScrollViewer.
		/// </summary>
		/// <param name="context">Instance of RadGridView object.</param>
		/// <returns> GridViewScrollViewer object. </returns>
		public static GridViewScrollViewer GetScrollViewer(this RadGridView context)
		{
			// Reads a non-public Telerik property through reflection. Returns null if that
			// property is absent or holds another type.
			var propertyInfo = typeof(GridViewDataControl).GetProperty("ItemsScrollViewer", BindingFlags.Instance | BindingFlags.NonPublic);
			if (propertyInfo != null)
			{
				var value = propertyInfo.GetValue(context, null);
				if (value is GridViewScrollViewer)
				{
					return value as GridViewScrollViewer;
				}
			}

			return null;
		}
	}
}
