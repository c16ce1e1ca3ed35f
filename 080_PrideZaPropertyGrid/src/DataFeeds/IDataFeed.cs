using System;

namespace PrideZa.PropertyGrid.DataFeeds
{
    /// <summary>
    /// A value that presenters read now and follow as it changes.
    /// </summary>
    public interface IDataFeed<T> : IObservable<T>
    {
        T GetValue();
    }
}
