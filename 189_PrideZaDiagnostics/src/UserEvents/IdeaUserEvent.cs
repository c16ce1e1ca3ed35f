namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Base of the user events: each event class fixes its category, name and action and passes
	/// on its label and value.
	/// </summary>
	public abstract class IdeaUserEvent : IIdeaUserEvent
	{
		protected IdeaUserEvent(string eventCategory, string eventName, string eventAction, string eventLabel = null, long? eventValue = null)
		{
			EventCategory = eventCategory;
			EventName = eventName;
			EventAction = eventAction;
			EventLabel = eventLabel;
			EventValue = eventValue;
		}

		public string EventCategory { get; }

		public string EventName { get; }

		public string EventAction { get; }

		public string EventLabel { get; }

		public long? EventValue { get; }

		public override string ToString()
		{
			return EventCategory + "/" + EventName + "/" + EventAction + (EventLabel != null ? " '" + EventLabel + "'" : "") + (EventValue.HasValue ? " " + EventValue.Value : "");
		}
	}
}
