using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common.Controls
{
	/// <summary>
	/// Layout helpers for panels of controls.
	/// </summary>
	public static class UIHelper
	{
		/// <summary>
		/// Gives every child of the panel the same width, that of the widest one, so they line up.
		/// </summary>
		public static void SetFixedWidthForChildren(Panel panel)
		{
			var children = panel.Children.OfType<FrameworkElement>().ToList();
			double width = 0;
			foreach (var child in children)
			{
				child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				width = Math.Max(width, child.DesiredSize.Width);
			}

			foreach (var child in children)
			{
				child.Width = width;
			}
		}
	}
}
