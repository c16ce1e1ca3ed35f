using System;
using System.Collections.Generic;
using System.Threading;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.Core.Properties
{
    /// <summary>
    /// The state of one property and what can be done with it.
    /// </summary>
    public interface IPropertyStore<T> : IObservable<PropertyState>
    {
        PropertyState State { get; }

        IPropertyActions<T> Actions { get; }
    }

    public interface IPropertyActions<T>
    {
        void ValueChanged(T newValue, bool forceAnnounce);

        void ValuesChanged(IReadOnlyList<T> newValues, bool forceAnnounce);

        void ValidationChanged(ValidationResult validation);

        void InvokeCommand(Command command, object payload, Action<CommandReply> onReply = null, CancellationToken cancellationToken = default);

        IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed);
    }
}
