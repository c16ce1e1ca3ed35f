namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>An event a plugin logs through the public event interface, copied field by field.</summary>
	public class PrideZaPublicEvent : IdeaUserEvent
	{
		public PrideZaPublicEvent(string eventCategory, string eventName, string eventAction, string eventLabel, long? eventValue)
			: base(eventCategory, eventName, eventAction, eventLabel, eventValue)
		{
		}
	}
}
