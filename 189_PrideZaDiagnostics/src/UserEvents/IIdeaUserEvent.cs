namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// A user event (usage tracking), logged by <see cref="IIdeaLogger.LogEventInformation"/>.
	/// </summary>
	public interface IIdeaUserEvent
	{
		string EventCategory { get; }

		string EventName { get; }

		string EventAction { get; }

		string EventLabel { get; }

		long? EventValue { get; }
	}
}
