using System;

namespace PrideZa.Diagnostics.UserEvents
{
	public class ApplicationStartedEvent : IdeaUserEvent
	{
		public ApplicationStartedEvent()
			: base("Application", "ApplicationStarted", "Start")
		{
		}
	}

	public class ApplicationExitedEvent : IdeaUserEvent
	{
		public ApplicationExitedEvent(int exitCode = 0)
			: base("Application", "ApplicationExited", "Exit", null, exitCode)
		{
			ExitCode = exitCode;
		}

		public int ExitCode { get; }
	}

	/// <summary>Whether a <see cref="SessionDurationEvent"/> is one of a running session or its last.</summary>
	public enum LogStatus
	{
		Ongoing,
		Last
	}

	/// <summary>The time the application has run, logged now and then and at its end.</summary>
	public class SessionDurationEvent : IdeaUserEvent
	{
		public SessionDurationEvent(TimeSpan duration, LogStatus status)
			: base("Application", "SessionDuration", status.ToString(), null, (long)duration.TotalSeconds)
		{
			Duration = duration;
			Status = status;
		}

		public TimeSpan Duration { get; }

		public LogStatus Status { get; }
	}

	/// <summary>A module started from the launcher.</summary>
	public class AppStartedFromLauncher : IdeaUserEvent
	{
		public AppStartedFromLauncher(string module)
			: base("Launcher", "AppStartedFromLauncher", "Start", module)
		{
		}
	}

	public class ApiMethodInvokedEvent : IdeaUserEvent
	{
		public ApiMethodInvokedEvent(string methodName)
			: base("Api", "ApiMethodInvoked", "Invoke", methodName)
		{
		}
	}
}
