using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// MyAvalonDockRegion
	/// </summary>
	public class MyAvalonDockRegion : AvalonDockRegion
	{
		/// <summary>
		/// GetHeaderInfoFromView.
		/// </summary>
		protected override string GetHeaderInfoFromView(object view)
		{
			// Returns null when the view is not a FrameworkElement or its DataContext provides no
			// header. The DataContext is read when the view is added, so it must be set before
			// then.
			string headerInfo = null;

			//test if the view has DataContext that implements IHeaderInfoProvider
			if (view is FrameworkElement)
			{
				object dataContext = (view as FrameworkElement).DataContext;
				if (dataContext is IHeaderInfoProvider)
				{
					headerInfo = (dataContext as IHeaderInfoProvider).HeaderInfo;
				}
			}

			return headerInfo;
		}
	}
}
