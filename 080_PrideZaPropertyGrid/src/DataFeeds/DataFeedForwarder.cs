/*
 * Wraps one source feed and fans its updates out to the forwarder's own subscribers. The
 * constructor subscribes to the source once. GetValue reads straight through to the source, and
 * Destroy drops every subscriber at once.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.DataFeeds;

internal class DataFeedForwarder<T> : IDataFeed<T>, IDestroyable
{
    private readonly IDataFeed<T> _dataFeed;
    private readonly List<Subscription<T>> _subscriptions = new();

    internal DataFeedForwarder(IDataFeed<T> dataFeed)
    {
        _dataFeed = dataFeed;
        // The handle from the source subscription is not kept, so this forwarder stays attached to
        // the source.
        _dataFeed.Subscribe(OnFeedChanged);
    }

    public IDisposable Subscribe(IObserver<T> observer)
    {
        var subscription = new Subscription<T>(observer);
        _subscriptions.Add(subscription);
        return subscription;
    }

    public T GetValue()
    {
        return _dataFeed.GetValue();
    }

    public void Destroy()
    {
        _subscriptions.Clear();
    }

    private void OnFeedChanged(T data)
    {
        // Disposed subscriptions are pruned lazily here: when TryNotify fails the entry is removed
        // and i steps back so the next one is not skipped. Example: with [A, disposed B, C], B
        // goes at i=1, i drops to 0 and then returns to 1, and C is notified.
        for (var i = 0; i < _subscriptions.Count; i++)
        {
            if (!_subscriptions[i].TryNotify(data))
            {
                _subscriptions.RemoveAt(i);
                i--;
            }
        }
    }

    private sealed class Subscription<V> : IDisposable
    {
        private IObserver<V> _observer;

        internal Subscription(IObserver<V> observer)
        {
            _observer = observer;
        }

        /// <summary>
        /// Dispose only clears the observer. The entry leaves the list at the next update from the
        /// source.
        /// </summary>
        public void Dispose()
        {
            _observer = null;
        }

        internal bool TryNotify(V data)
        {
            if (_observer != null)
            {
                _observer.OnNext(data);
                return true;
            }

            return false;
        }
    }
}
