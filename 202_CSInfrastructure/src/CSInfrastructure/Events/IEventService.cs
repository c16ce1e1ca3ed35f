using System;

namespace CSInfrastructure.Events
{
    /// <summary>
    /// Passes events from publishers to the handlers subscribed to the event's type.
    /// </summary>
    public interface IEventService
    {
        void Publish<TEvent>(TEvent eventData);

        IEventSubscription Subscribe<TEvent>(Action<TEvent> handler);
    }

    /// <summary>Ends the subscription when disposed.</summary>
    public interface IEventSubscription : IDisposable
    {
    }
}
