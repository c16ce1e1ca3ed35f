namespace PrideZa.Public
{
	/// <summary>
	/// A user event as a plugin gives it to the application's logger.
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
