namespace PrideZa.CheckbotPlugin.Models
{
	/// <summary>An event the host sends to its plug-ins' listeners.</summary>
	public abstract class Event
	{
	}

	/// <summary>The user opened a check application on a project object (a connection).</summary>
	public class EventOpenCheckApplication : Event
	{
		public EventOpenCheckApplication()
		{
		}

		public EventOpenCheckApplication(ModelObject modelObject)
		{
			ModelObject = modelObject;
		}

		public ModelObject ModelObject { get; set; }
	}
}
