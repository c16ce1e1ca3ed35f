/*
 * Adds a LINQ-style Select that projects an IDataFeed onto another type without storing anything.
 * GetValue applies the selector to the source's current value on each call. Each Subscribe wraps
 * the observer so that every pushed value is projected before it is forwarded.
 */
using System;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.DataFeeds;

public static class DataFeedExtension
{
    public static IDataFeed<TOut> Select<TIn, TOut>(this IDataFeed<TIn> dataFeed, Func<TIn, TOut> selector)
    {
        Ensure.NotNull(dataFeed, nameof(dataFeed));
        Ensure.NotNull(selector, nameof(selector));

        return new SelectDataFeed<TIn, TOut>(dataFeed, selector);
    }

    internal class SelectDataFeed<TIn, TOut> : IDataFeed<TOut>
    {
        private readonly IDataFeed<TIn> _dataFeed;
        private readonly Func<TIn, TOut> _selector;

        internal SelectDataFeed(IDataFeed<TIn> dataFeed, Func<TIn, TOut> selector)
        {
            _dataFeed = dataFeed;
            _selector = selector;
        }

        public TOut GetValue()
        {
            return _selector(_dataFeed.GetValue());
        }

        public IDisposable Subscribe(IObserver<TOut> observer)
        {
            // The handle returned is the source feed's own subscription, passed back unchanged.
            return _dataFeed.Subscribe(new SelectObserver(observer, _selector));
        }

        private sealed class SelectObserver : IObserver<TIn>, IDisposable
        {
            private IObserver<TOut> _observer;
            private readonly Func<TIn, TOut> _selector;

            public SelectObserver(IObserver<TOut> observer, Func<TIn, TOut> selector)
            {
                _observer = observer;
                _selector = selector;
            }

            /// <summary>
            /// Dispose stops forwarding by clearing the observer, after which every callback
            /// becomes a no-op.
            /// </summary>
            public void Dispose()
            {
                _observer = null;
            }

            public void OnCompleted()
            {
                _observer?.OnCompleted();
            }

            public void OnError(Exception error)
            {
                _observer?.OnError(error);
            }

            public void OnNext(TIn value)
            {
                // With the observer cleared, the null-conditional skips the whole call, the
                // selector included.
                _observer?.OnNext(_selector(value));
            }
        }
    }
}
