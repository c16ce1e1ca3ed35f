/*
 * Publishes a fixed "Automation error" status message through the wrapped aggregator's
 * StatusMessageEvent each time GetAndPublish is called.
 */
using GALVENO.UI.Common.Events;
using PrideZa.Mvvm.Messenger;

namespace PrideZa.Communication
{
	public class EventAggregatorWrapper : IEventAggregatorWrapper
    {
		private readonly IEventAggregator eventAggregator;

		private EventAggregatorWrapper(IEventAggregator eventAggregator)
		{
			this.eventAggregator = eventAggregator;
		}

		public void GetAndPublish()
		{
			eventAggregator.GetEvent<StatusMessageEvent>().Publish(new StatusMessage("Automation error", 5));
		}
	}
}
