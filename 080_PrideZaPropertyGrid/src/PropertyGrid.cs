using System.Linq;
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Commands;
using PrideZa.PropertyGrid.Core.DataAccess;
using PrideZa.PropertyGrid.Core.DataFeeds;
using PrideZa.PropertyGrid.Core.Mutators;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.Core.Validation;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Utils;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid
{
    /// <summary>
    /// How much of the grid is read again: nothing, the values only, or the properties and groups
    /// with their descriptors too.
    /// </summary>
    public enum RefreshMode
    {
        No,
        Data,
        Full,
    }

    /// <summary>
    /// Something that releases what it holds when it is dropped.
    /// </summary>
    public interface IDestroyable
    {
        void Destroy();
    }

    /// <summary>
    /// What a grid is set up with: where its properties come from, how they are described,
    /// presented, changed, validated, and the commands and data feeds its presenters use.
    /// </summary>
    public interface IPropertyGridConfigurate
    {
        void RegisterDataAccess(IDataAccess dataAccess);

        void RegisterDataAccessSelector(IDataAccessSelector selector);

        void RegisterDataTypeConverter(IDataTypeConverter converter, int priority = 0);

        void RegisterMetainfoSource(IPropertyMetainfoSource metainfoSource);

        void RegisterMetainfoSource(IGroupMetainfoSource metainfoSource);

        void RegisterPresenterBuilder(IPresenterBuilder presenterBuilder, int priority = 0);

        void RegisterPropertyMutator(IPropertyMutator mutator, int priority = 0);

        void RegisterPropertyValidator(IPropertyValidator validator, int priority = 0);

        void RegisterCommandHandler(ICommandHandler commandHandler, int priority = 0);

        void RegisterDataFeed<T>(DataFeed dataFeed, IDataFeed<T> feed);
    }

    /// <summary>
    /// A property grid over a set of objects: the properties they have in common, their values,
    /// parameters and validation, changed through the presenters' stores.
    /// </summary>
    public interface IPropertyGrid : IPropertyGridConfigurate
    {
        event Action<DataChangedArgs> DataChanged;

        event Action<ValidationFailedArgs> ValidationFailed;

        event Action<InstanceChangedArgs> InstanceChanged;

        event Action<PropertyChangingArgs> PropertyChanging;

        IPropertyGridController Controller { get; }

        void SetObjects(IEnumerable<object> objects, RefreshMode refreshMode = RefreshMode.Full);

        void Refresh(RefreshMode refreshMode);

        void RaiseSignal(string signal);
    }

    public static class PropertyGridExtension
    {
        /// <summary>
        /// Shows the given objects (one object or several) in the grid.
        /// </summary>
        public static void SetObjects(this IPropertyGrid propertyGrid, params object[] objects)
        {
            Ensure.NotNull(propertyGrid, nameof(propertyGrid));

            propertyGrid.SetObjects((IEnumerable<object>)objects);
        }
    }

    /// <summary>
    /// The grid: one store of the state, changed by the reducer as actions come; the managers hold
    /// what was registered.
    /// </summary>
    public class PropertyGrid : IPropertyGrid
    {
        private readonly EventDispatcher _eventDispatcher = new();
        private readonly DataTypeConverterManager _dataTypeConverterManager = new();
        private readonly DataAccessSelectorDispatcher _selectorDispatcher = new();
        private readonly DefaultDataAccessSelector _defaultDataAccessSelector = new();
        private readonly MetainfoManager _metainfoManager = new();
        private readonly PropertyMutatorManager _mutatorManager = new();
        private readonly PropertyValidatorManager _validatorManager = new();
        private readonly CommandManager _commandManager = new();
        private readonly DataFeedManager _dataFeedManager = new();
        private readonly PresenterBuilderManager _presenterBuilderManager = new();
        private readonly Core.Store _store;

        public PropertyGrid()
        {
            _selectorDispatcher.Register(_defaultDataAccessSelector);

            var dataAccessManager = new DataAccessManager(_selectorDispatcher, _dataTypeConverterManager);
            var reducer = new Reducer(_eventDispatcher, dataAccessManager, _metainfoManager, _mutatorManager, _validatorManager, _dataTypeConverterManager);
            _store = new Core.Store(reducer);

            var connector = new Connector(_store, _metainfoManager, _commandManager, _dataFeedManager);
            Controller = new PropertyGridController(new PropertyContainer(_store), connector, _presenterBuilderManager);
        }

        public event Action<DataChangedArgs> DataChanged
        {
            add => _eventDispatcher.DataChanged += value;
            remove => _eventDispatcher.DataChanged -= value;
        }

        public event Action<ValidationFailedArgs> ValidationFailed
        {
            add => _eventDispatcher.ValidationFailed += value;
            remove => _eventDispatcher.ValidationFailed -= value;
        }

        public event Action<InstanceChangedArgs> InstanceChanged
        {
            add => _eventDispatcher.InstanceChanged += value;
            remove => _eventDispatcher.InstanceChanged -= value;
        }

        public event Action<PropertyChangingArgs> PropertyChanging
        {
            add => _eventDispatcher.PropertyChanging += value;
            remove => _eventDispatcher.PropertyChanging -= value;
        }

        public IPropertyGridController Controller { get; }

        public void SetObjects(IEnumerable<object> objects, RefreshMode refreshMode = RefreshMode.Full)
        {
            _store.Dispatch(new SetObjectsAction(objects, refreshMode));
        }

        public void Refresh(RefreshMode refreshMode)
        {
            _store.Dispatch(new RefreshAction(refreshMode));
        }

        public void RaiseSignal(string signal)
        {
            Ensure.NotEmpty(signal, nameof(signal));

            _store.Dispatch(new SignalRaisedAction(signal));
        }

        public void RegisterDataAccess(IDataAccess dataAccess)
        {
            Ensure.NotNull(dataAccess, nameof(dataAccess));

            _defaultDataAccessSelector.Register(dataAccess);
        }

        public void RegisterDataAccessSelector(IDataAccessSelector selector)
        {
            Ensure.NotNull(selector, nameof(selector));

            _selectorDispatcher.Register(selector);
        }

        public void RegisterDataTypeConverter(IDataTypeConverter converter, int priority = 0)
        {
            Ensure.NotNull(converter, nameof(converter));

            _dataTypeConverterManager.Register(converter, priority);
        }

        public void RegisterMetainfoSource(IPropertyMetainfoSource metainfoSource)
        {
            Ensure.NotNull(metainfoSource, nameof(metainfoSource));

            _metainfoManager.Register(metainfoSource);
        }

        public void RegisterMetainfoSource(IGroupMetainfoSource metainfoSource)
        {
            Ensure.NotNull(metainfoSource, nameof(metainfoSource));

            _metainfoManager.Register(metainfoSource);
        }

        public void RegisterPresenterBuilder(IPresenterBuilder presenterBuilder, int priority = 0)
        {
            _presenterBuilderManager.Register(presenterBuilder, priority);
        }

        public void RegisterPropertyMutator(IPropertyMutator mutator, int priority = 0)
        {
            Ensure.NotNull(mutator, nameof(mutator));

            _mutatorManager.Register(mutator, priority);
        }

        public void RegisterPropertyValidator(IPropertyValidator validator, int priority = 0)
        {
            Ensure.NotNull(validator, nameof(validator));

            _validatorManager.Register(validator, priority);
        }

        public void RegisterCommandHandler(ICommandHandler commandHandler, int priority = 0)
        {
            Ensure.NotNull(commandHandler, nameof(commandHandler));

            _commandManager.Register(commandHandler, priority);
        }

        public void RegisterDataFeed<T>(DataFeed dataFeed, IDataFeed<T> feed)
        {
            Ensure.NotNull(dataFeed, nameof(dataFeed));
            Ensure.NotNull(feed, nameof(feed));

            _dataFeedManager.Register(dataFeed, feed);
        }
    }
}
