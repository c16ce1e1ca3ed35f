using System;
using System.Collections.Generic;
using System.Linq;

namespace CSInfrastructure.Events
{
    /// <summary>
    /// Calls, on the publishing thread, every handler subscribed to the published event's type or
    /// to a type it derives from.
    /// </summary>
    public sealed class EventService : IEventService
    {
        private readonly object gate = new object();
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public void Publish<TEvent>(TEvent eventData)
        {
            Subscription[] handlers;
            lock (this.gate)
            {
                handlers = this.subscriptions.Where(item => item.EventType.IsInstanceOfType(eventData)).ToArray();
            }

            foreach (var handler in handlers)
            {
                handler.Handler(eventData);
            }
        }

        public IEventSubscription Subscribe<TEvent>(Action<TEvent> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            var subscription = new Subscription(this, typeof(TEvent), data => handler((TEvent)data));
            lock (this.gate)
            {
                this.subscriptions.Add(subscription);
            }

            return subscription;
        }

        private void Remove(Subscription subscription)
        {
            lock (this.gate)
            {
                this.subscriptions.Remove(subscription);
            }
        }

        private sealed class Subscription : IEventSubscription
        {
            private readonly EventService owner;

            public Subscription(EventService owner, Type eventType, Action<object> handler)
            {
                this.owner = owner;
                this.EventType = eventType;
                this.Handler = handler;
            }

            public Type EventType { get; }

            public Action<object> Handler { get; }

            public void Dispose() => this.owner.Remove(this);
        }
    }
}
