/*
 * Relays one property's slice of the global store state. It starts from the slice present at
 * construction and rebroadcasts only slices that are a new reference. It closes itself once the
 * property is gone from the store, and destroys its data feed forwarder pool on close. Its Actions
 * object uses the same store, command manager and forwarder pool.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Commands;
using PrideZa.PropertyGrid.Core.DataFeeds;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Utils;
using System;

namespace PrideZa.PropertyGrid.Core.Properties
{
  internal class PropertyStore<T> : RelayStore<State, PropertyState>, IPropertyStore<T>
  {
    private readonly Property _property;
    private readonly DataFeedForwarderPool _dataFeedForwarderPool;

    public IPropertyActions<T> Actions { get; }

    internal PropertyStore(Store store, CommandManager commandManager, DataFeedManager dataFeedManager, Property property) : base(store)
    {
      // InitState runs before the other fields are set, so a missing property throws before any
      // forwarder pool is created.
      InitState(store, property);

      _property = property;

      _dataFeedForwarderPool = new DataFeedForwarderPool(dataFeedManager);      
      Actions = new PropertyActions<T>(store, commandManager, _dataFeedForwarderPool, this, property);
    }

    private void InitState(Store store, Property property)
    {
      if (!store.State.Properties.TryGetValue(property, out var state))
      {
        throw new InvalidOperationException();
      }

      State = state;
    }

    protected override void OnReceived(State state)
    {
      if (!state.Properties.TryGetValue(_property, out var incomingState))
      {
        // Once the property is removed from the store, this relay stops.
        Close();

        return;
      }

      // States are compared by reference, so only a new state instance is broadcast. An equal but
      // distinct instance is still sent.
      if (ReferenceEquals(State, incomingState))
      {
        return;
      }

      Broadcast(incomingState);
    }

    protected override void OnClose()
    {
      _dataFeedForwarderPool.Destroy();
    }
  }
}
