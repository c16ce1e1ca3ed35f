using System.Windows.Threading;
using System;

namespace ConDesignBrowserUI.Helpers
{
	/// <summary>
	/// Allows to specify timeouts so some code is run after the timeout.
	/// </summary>
	internal static class UITimeout
	{
		/// <summary>
		/// Run <paramref name="func"/> after a <paramref name="milliseconds"/>.
		/// </summary>
		/// <param name="milliseconds">Determines when to run <paramref name="func"/>.</param>
		/// <param name="func">Function to run after timeout is elapsed.</param>
		public static void SetTimeout(int milliseconds, Action func)
		{
			// Create a timer with the given interval.
			var aTimer = new DispatcherTimer() { Interval = new TimeSpan(0, 0, 0, 0, milliseconds) };
			// Hook up the Tick event for the timer. 
			aTimer.Tick += (s, e) => (s as DispatcherTimer).Stop();
			// The Stop handler is attached first, so the timer fires once. Both handlers run on
			// the dispatcher of the thread that called SetTimeout.
			aTimer.Tick += (s, e) => func();
			aTimer.Start();
		}
	}

}
