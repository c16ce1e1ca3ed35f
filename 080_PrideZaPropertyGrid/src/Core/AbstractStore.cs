/*
 * Keeps the current state object and pushes each new state to every subscribed observer. Subscribe
 * hands back a Subscription, and its Dispose clears the observer and asks the store to drop it.
 * UpdateState sets State before it notifies anyone, so observers that read State see the new
 * value.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core;

internal abstract class AbstractStore<TState>
    where TState : class
{
    private bool _processing;

    private List<Subscription> _subscriptions = new();
    public TState State { get; protected set; }

    public IDisposable Subscribe(IObserver<TState> observer)
    {
        var subscription = new Subscription(observer, this);
        _subscriptions.Add(subscription);
        return subscription;
    }

    protected virtual void UpdateState(TState state)
    {
        State = state;

        _processing = true;
        try
        {
            // Observers are notified from the old list while any new subscriptions land in a fresh
            // one. This way, subscribing from inside OnNext never changes the list being
            // enumerated.
            var oldSubscriptions = _subscriptions;
            _subscriptions = new List<Subscription>();
            try
            {
                foreach (var obj in oldSubscriptions)
                {
                    obj.OnNext(state);
                }
            }
            finally
            {
                // Subscriptions disposed during the loop were left in place by Unsubscribe, so
                // they are swept out here by their null observer. Those added during the loop are
                // then appended after the survivors.
                oldSubscriptions.RemoveAll(x => !x.IsActive());
                oldSubscriptions.AddRange(_subscriptions);
                _subscriptions = oldSubscriptions;
            }
        }
        finally
        {
            _processing = false;
        }
    }

    private void Unsubscribe(Subscription subscription)
    {
        // While notification runs, the list is left untouched. The disposed entry is removed
        // afterwards by the sweep in UpdateState.
        if (_processing)
        {
            return;
        }

        _subscriptions.Remove(subscription);
    }

    protected sealed class Subscription : IDisposable
    {
        private IObserver<TState> _observer;
        private readonly AbstractStore<TState> _store;

        public Subscription(IObserver<TState> observer, AbstractStore<TState> store)
        {
            _observer = observer;
            _store = store;
        }

        public bool IsActive() => _observer != null;

        public void Dispose()
        {
            _observer = null;
            _store.Unsubscribe(this);
        }

        public void OnNext(TState state)
        {
            _observer?.OnNext(state);
        }
    }
}
