using System;

namespace PrideZa.Common.Tools
{
	/// <summary>
	/// A timer that ticks at its interval while enabled (TimerUI: on the UI thread).
	/// </summary>
	public interface ITimer
	{
		TimeSpan IntervalSet { get; set; }

		bool IsEnebled { get; set; }

		object Tag { get; set; }

		event EventHandler Tick;

		void Start();

		void Stop();
	}

	/// <summary>
	/// Makes the system resources a component asks for (its timers).
	/// </summary>
	public interface ISystemResourcesFactory
	{
		ITimer CreateTimer();
	}
}
