// Stands in for Prism.Common.MvvmHelpers of Prism.Wpf: runs an action on a view and on its view
// model (its DataContext) where they are of the action's type.
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prism.Common
{
	public static class MvvmHelpers
	{
		public static void ViewAndViewModelAction<T>(object view, Action<T> action)
			where T : class
		{
			if (view is T viewAsT)
			{
				action(viewAsT);
			}

			if (view is FrameworkElement element)
			{
				ViewModelAction(element, action);
			}
		}

		// Apart (and not inlined), so that views that are no WPF elements need no WPF at run time.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ViewModelAction<T>(FrameworkElement element, Action<T> action)
			where T : class
		{
			if (element.DataContext is T viewModelAsT)
			{
				action(viewModelAsT);
			}
		}
	}
}
