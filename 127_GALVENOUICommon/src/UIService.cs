/*
 * Shows the wait cursor until the dispatcher is idle. SetBusyState sets the override cursor and
 * starts a zero-interval timer at ApplicationIdle priority; its first tick clears the cursor and
 * stops the timer, once queued UI work has run.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVENO.UI.Common
{
	public static class UIService
	{
		static bool IsBusy = false;

		public static void SetBusyState()
		{
			SetBusyState(true);
		}

		private static void SetBusyState(bool busy)
		{
			if (busy != IsBusy)
			{
				IsBusy = busy;
				Mouse.OverrideCursor = busy ? Cursors.Wait : null;

				if (IsBusy)
				{
					new DispatcherTimer(TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle, DispatcherTimer_Tick, Application.Current.Dispatcher);
				}
			}
		}

		private static void DispatcherTimer_Tick(object sender, EventArgs e)
		{
			DispatcherTimer dispatcherTimer = sender as DispatcherTimer;
			if (dispatcherTimer != null)
			{
				SetBusyState(false);
				dispatcherTimer.Stop();
			}
		}
	}
}
