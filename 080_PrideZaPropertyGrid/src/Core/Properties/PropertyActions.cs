/*
 * Turns value, validation and command requests for one property into store dispatches or handler
 * calls. Value changes are compared with the current PropertyValue<T> read from the owning
 * PropertyStore, and are dispatched only when they differ unless forceAnnounce is set. Commands go
 * to the shared CommandManager, and data feeds come from the property store's forwarder pool.
 */
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Commands;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PrideZa.PropertyGrid.Core.Properties
{
  internal class PropertyActions<T> : IPropertyActions<T>
  {
    private readonly Store _store;
    private readonly CommandManager _commandManager;
    private readonly DataFeedForwarderPool _dataFeedForwarderPool;
    private readonly PropertyStore<T> _propertyStore;
    private readonly Property _property;

    internal PropertyActions(Store store, CommandManager commandManager, DataFeedForwarderPool dataFeedForwarderPool, PropertyStore<T> propertyStore, Property property)
    {
      _store = store;
      _commandManager = commandManager;
      _dataFeedForwarderPool = dataFeedForwarderPool;
      _propertyStore = propertyStore;
      _property = property;
    }

    public void ValueChanged(T newValue, bool forceAnnounce)
    {
      // Relies on the state's value being a PropertyValue<T> of this same T.
      var currentValue = _propertyStore.State.Value as PropertyValue<T>;

      // The single new value is compared with every held value. Held values [3, 3] with newValue 3
      // skip the dispatch, while [3, 4] with newValue 3 dispatches.
      if (!forceAnnounce && currentValue.Values.All(x => EqualityComparer<T>.Default.Equals(x, newValue)))
      {
        return;
      }

      _store.Dispatch(new PropertyValueChangedAction(_property, newValue));
    }

    public void ValuesChanged(IReadOnlyList<T> newValues, bool forceAnnounce)
    {
      Ensure.NotNull(newValues, nameof(newValues));

      var currentValue = _propertyStore.State.Value as PropertyValue<T>;

      // The counts must match so that values can be compared pairwise by index. For example, [1,
      // 2] against [1, 5] differ at index 1, so the change is dispatched.
      if (currentValue.Values.Count != newValues.Count)
      {
        throw new ArgumentException("Number of values must not change", nameof(newValues));
      }

      var areTheSame = currentValue.Values
        .Select((x, i) => (x, i))
        .All(x => EqualityComparer<T>.Default.Equals(x.x, newValues[x.i]));      

      if (!forceAnnounce & areTheSame)
      {
        return;
      }

      _store.Dispatch(new PropertyValuesChangedAction(_property, newValues.Cast<object>().ToArray()));
    }

    public void ValidationChanged(ValidationResult validation)
    {
      Ensure.NotNull(validation, nameof(validation));

      _store.Dispatch(new PropertyValidatedAction(_property, validation));
    }

    public void InvokeCommand(Command command, object payload, Action<CommandReply> onReply = null, CancellationToken cancellationToken = default)
    {
      Ensure.NotNull(command, nameof(command));

      // A null onReply becomes a no-op, so handlers can call the callback without checking it.
      _commandManager.Invoke(command, payload, onReply ?? (_ => { }), cancellationToken);
    }

    public IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed)
    {
      Ensure.NotNull(dataFeed, nameof(dataFeed));
      // The requested V must equal the feed's declared DataType, and this is checked before the
      // pooled forwarder is fetched.
      Ensure.Equals(typeof(V), dataFeed.DataType, "typeof(V)", "dataFeed.DataType");

      return _dataFeedForwarderPool.GetDataFeed<V>(dataFeed);
    }
  }
}
