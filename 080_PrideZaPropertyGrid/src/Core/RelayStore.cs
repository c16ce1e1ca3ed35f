/*
 * Subscribes to an upstream observable as soon as it is built, passes each incoming value to the
 * derived class through OnReceived, and lets the derived class publish a new State to its own
 * subscribers through Broadcast. The subscriber list is swapped for a fresh one during Broadcast,
 * OnError and OnCompleted, so callbacks can subscribe or dispose while a dispatch is running. The
 * upstream subscription is disposed and the OnClose hook runs when the last subscriber leaves,
 * when a value arrives with no subscribers, or on completion.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core
{
    internal abstract class RelayStore<TIn, TOut> : IObservable<TOut>, IObserver<TIn>
        where TIn : class
        where TOut : class
    {
        /// <summary>
        /// Replaced rather than edited during dispatch, so an observer that subscribes from inside
        /// a callback lands in the fresh list instead of the one being walked.
        /// </summary>
        private List<Subscription> _subscriptions = new List<Subscription>();
        /// <summary>
        /// True only while Broadcast runs; Unsubscribe checks it and leaves removal to Broadcast's
        /// sweep of inactive entries, so the list being iterated is not changed.
        /// </summary>
        private bool _processing;
        private IDisposable _subscription;

        public TOut State { get; protected set; }

        protected RelayStore(IObservable<TIn> observable)
        {
            _subscription = observable.Subscribe(this);
        }

        public IDisposable Subscribe(IObserver<TOut> observer)
        {
            var result = new Subscription(observer, this);
            _subscriptions.Add(result);
            return result;
        }

        public void OnNext(TIn value)
        {
            OnReceived(value);
            if (_subscriptions.Count == 0)
            {
                // Close internal subscription
                CloseInternal();
            }
        }

        /// <inheritdoc cref="IObserver{T}.OnError(Exception)"/>
        public void OnError(Exception error)
        {
            var currentSubscriptions = _subscriptions;
            _subscriptions = new List<Subscription>();

            foreach (var subscription in currentSubscriptions)
                subscription.OnError(error);
        }

        /// <inheritdoc cref="IObserver{T}.OnCompleted"/>
        public void OnCompleted()
        {
            var currentSubscriptions = _subscriptions;
            _subscriptions = new List<Subscription>();

            foreach (var subscription in currentSubscriptions)
                subscription.OnComplete();

            CloseInternal();
        }

        protected void Broadcast(TOut state)
        {
            State = state;
            _processing = true;
            try
            {
                var subscriptions = _subscriptions;
                _subscriptions = new List<Subscription>();

                for (var i = 0; i < subscriptions.Count; i++)
                    subscriptions[i].OnNext(state);

                // A subscription disposed during the loop already has a null observer, so this
                // sweep removes it; subscribers added during the loop are appended after the
                // existing ones and first receive the next broadcast, not this one.
                subscriptions.RemoveAll(x => !x.IsActive());
                subscriptions.AddRange(_subscriptions);
                _subscriptions = subscriptions;
            }
            finally
            {
                _processing = false;
            }
        }

        protected void Close()
        {
            OnCompleted();
            CloseInternal();
        }

        protected abstract void OnReceived(TIn state);

        protected virtual void OnClose()
        {
        }

        private void Unsubscribe(Subscription subscription)
        {
            if (_processing)
                return;

            _subscriptions.Remove(subscription);
            if (_subscriptions.Count == 0)
            {
                // No subscribers dispose the internal subscription
                CloseInternal();
            }
        }

        private void CloseInternal()
        {
            _subscription?.Dispose();
            _subscription = null;
            OnClose();
        }

        /// <summary>
        /// Dispose nulls the observer before unregistering, so any forwarded call that reaches a
        /// still-listed but disposed subscription does nothing.
        /// </summary>
        private sealed class Subscription : IDisposable
        {
            private IObserver<TOut> _observer;
            private readonly RelayStore<TIn, TOut> _relayStore;

            public Subscription(IObserver<TOut> observer, RelayStore<TIn, TOut> relayStore)
            {
                _observer = observer;
                _relayStore = relayStore;
            }

            public bool IsActive()
            {
                return _observer != null;
            }

            public void Dispose()
            {
                _observer = null;
                _relayStore.Unsubscribe(this);
            }

            public void OnNext(TOut state)
            {
                _observer?.OnNext(state);
            }

            public void OnComplete()
            {
                _observer?.OnCompleted();
            }

            public void OnError(Exception error)
            {
                _observer?.OnError(error);
            }
        }
    }
}
