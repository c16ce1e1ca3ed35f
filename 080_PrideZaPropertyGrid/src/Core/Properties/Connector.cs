/*
 * Hands out per-property and per-group views over the shared store, and descriptors from the
 * metainfo manager. Each GetStore call builds a new store object wired to the shared managers, so
 * two calls for the same property yield separate instances. All four methods reject a null
 * argument before delegating.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Commands;
using PrideZa.PropertyGrid.Core.DataFeeds;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core.Properties
{
  internal class Connector : IConnector
  {
    private readonly Store _store;
    private readonly MetainfoManager _metainfoManager;
    private readonly CommandManager _commandManager;
    private readonly DataFeedManager _dataFeedManager;

    internal Connector(Store store, MetainfoManager metainfoManager, CommandManager commandManager, DataFeedManager dataFeedManager)
    {
      _store = store;
      _metainfoManager = metainfoManager;
      _commandManager = commandManager;
      _dataFeedManager = dataFeedManager;
    }

    public IPropertyStore<T> GetStore<T>(Property property)
    {
      Ensure.NotNull(property, nameof(property));

      // The new PropertyStore reads the property's current state when it is built. It throws
      // InvalidOperationException if the store has no entry for that property.
      return new PropertyStore<T>(_store, _commandManager, _dataFeedManager, property);
    }

    public IGroupStore GetStore(Group group)
    {
      Ensure.NotNull(group, nameof(group));

      return new GroupStore(_store, group);
    }

    public PropertyDescriptor GetDescriptor(Property property)
    {
      Ensure.NotNull(property, nameof(property));

      return _metainfoManager.GetDescriptor(property);
    }

    public GroupDescriptor GetDescriptor(Group group)
    {
      Ensure.NotNull(group, nameof(group));

      return _metainfoManager.GetDescriptor(group);
    }
  }
}
