/*
 * Holds property mutators in four lists, one per hook (initialization, values set, value change,
 * signal), and runs the enabled ones in a list in descending priority. Each mutator sees the state
 * left by the ones before it, because its output is folded into a new state and the context is
 * replaced before the next call. Exceptions from a mutator or from applying its output are logged
 * and the loop moves on. EnsureEnabled has to run before the Mutate methods, because a mutator is
 * skipped until its enabled flag has been set.
 */
using PrideZa.Spreadsheets.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.DataAccess;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Utils;
using System.Collections.Immutable;

namespace PrideZa.PropertyGrid.Core.Mutators;

internal class PropertyMutatorManager
{
    private readonly List<PropertyMutatorBox<IInitializePropertyMutator>> _initMutators = new();

    private readonly List<PropertyMutatorBox<IValuePropertyMutator>> _valueMutators = new();

    private readonly List<PropertyMutatorBox<IValuesSetPropertyMutator>> _valuesSetMutators = new();

    private readonly List<PropertyMutatorBox<ISignalPropertyMutator>> _signalMutators = new();

    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.mutators.propertymutatormanager");

    /// <summary>
    /// A mutator that implements several hook interfaces is added to each matching list with the
    /// same priority; one that implements none is rejected.
    /// </summary>
    internal void Register(IPropertyMutator mutator, int priority)
    {
        var isValid = false;

        if (mutator is IValuesSetPropertyMutator values)
        {
            isValid = true;
            Add(_valuesSetMutators, new PropertyMutatorBox<IValuesSetPropertyMutator>(values, priority));
        }

        if (mutator is IValuePropertyMutator value)
        {
            isValid = true;
            Add(_valueMutators, new PropertyMutatorBox<IValuePropertyMutator>(value, priority));
        }

        if (mutator is ISignalPropertyMutator signal)
        {
            isValid = true;
            Add(_signalMutators, new PropertyMutatorBox<ISignalPropertyMutator>(signal, priority));
        }

        if (mutator is IInitializePropertyMutator init)
        {
            isValid = true;
            Add(_initMutators, new PropertyMutatorBox<IInitializePropertyMutator>(init, priority));
        }

        if (!isValid)
        {
            throw new ArgumentException($"Unknown mutator type {mutator.GetType()}.", nameof(mutator));
        }

        _logger.LogTrace($"Added mutator {mutator.GetType()}.");
    }

    /// <summary>
    /// Each box stores the mutator's answer for this context, and Invoke reads that stored flag
    /// instead of asking again.
    /// </summary>
    internal void EnsureEnabled(DataAccessContext context)
    {
        foreach (var mutator in _initMutators)
        {
            mutator.IsEnabled = mutator.Instance.IsEnabled(context);
        }

        foreach (var mutator in _valuesSetMutators)
        {
            mutator.IsEnabled = mutator.Instance.IsEnabled(context);
        }

        foreach (var mutator in _valueMutators)
        {
            mutator.IsEnabled = mutator.Instance.IsEnabled(context);
        }

        foreach (var mutator in _signalMutators)
        {
            mutator.IsEnabled = mutator.Instance.IsEnabled(context);
        }
    }

    internal State MutateOnInitialize(DataAccessContext context)
    {
        return Invoke(context, _initMutators, (x, y) => x.OnInitialize(y));
    }

    internal State MutateOnValuesSet(DataAccessContext context)
    {
        return Invoke(context, _valuesSetMutators, (x, y) => x.OnValuesSet(y));
    }

    internal State MutateOnPropertyChanged(DataAccessContext context, Property property)
    {
        return Invoke(context, _valueMutators, (x, y) => x.OnValueChange(y, property));
    }

    internal State MutateOnSignal(DataAccessContext context, string signal)
    {
        return Invoke(context, _signalMutators, (x, y) => x.OnSignal(y, signal));
    }

    /// <summary>
    /// Applies the three kinds of output in a fixed order, so a parameter set both globally and for
    /// one property ends with the property's value: global a=1 plus a=2 for X gives X a=2 and every
    /// other property a=1.
    /// </summary>
    private static State ApplyChanges(DataAccessContext context, IPropertyMutatorOutput changes)
    {
        var state = context.State;

        var properties = state.Properties;
        var objectData = state.ObjectData;

        // Apply global parameters
        var globalParameters = changes.GetGlobalParametersChanges();

        // foreach enumerates the collection it started with, so reassigning properties inside the
        // loop is allowed; each property receives every global parameter.
        foreach (var (property, propertyState) in properties)
        {
            var parameters = propertyState.Parameters;
            foreach (var (key, value) in globalParameters)
            {
                parameters = parameters.Set(key, value);
            }

            properties = properties.SetItem(property, propertyState.WithParameters(parameters));
        }

        // Apply parameter changes
        var parametersChanges = changes.GetParametersChanges();

        foreach (var (property, changedParameters) in parametersChanges)
        {
            // Throwing here drops this mutator's whole output, including global changes already
            // computed, because nothing is committed until the method returns.
            if (!properties.TryGetValue(property, out var propertyState))
            {
                throw new InvalidOperationException($"Property {property} not found.");
            }

            var parameters = propertyState.Parameters;
            foreach (var (key, value) in changedParameters)
            {
                parameters = parameters.Set(key, value);
            }

            properties = properties.SetItem(property, propertyState.WithParameters(parameters));
        }

        var userDataChanges = changes.GetObjectUserDataChanges();

        // Objects are matched by reference, and the same index is used in ObjectData, so this
        // relies on ObjectData lining up with Objects.
        foreach (var (obj, data) in userDataChanges)
        {
            var index = IndexOf(state.Objects, obj);
            var currentData = objectData[index];
            objectData = objectData.SetItem(index, currentData.WithUserData(data));
        }

        return state
            .WithProperties(properties)
            .WithObjectData(objectData);
    }

    private static void Add<T>(List<PropertyMutatorBox<T>> collection, PropertyMutatorBox<T> box)
        where T : IPropertyMutator
    {
        collection.Add(box);
        // Re-sorted after every add so the highest priority comes first; List.Sort is not stable,
        // so equal priorities have no guaranteed order.
        collection.Sort((x, y) => y.Priority.CompareTo(x.Priority));
    }

    private State Invoke<T>(
        DataAccessContext context,
        IEnumerable<PropertyMutatorBox<T>> mutators,
        Func<T, IPropertyServiceContext, IPropertyMutatorOutput?> func)
        where T : IPropertyMutator
    {
        foreach (var mutator in mutators.Where(x => x.IsEnabled).Select(x => x.Instance))
        {
            IPropertyMutatorOutput? changes = null;

            try
            {
                _logger.LogTrace($"Invoking mutator {mutator.GetType()}.");
                changes = func(mutator, context);
            }
            catch (Exception e)
            {
                _logger.LogFail($"Error in mutator {mutator.GetType()}.", e);
            }

            if (changes is null)
            {
                _logger.LogTrace($"Got no changes.");

                continue;
            }

            _logger.LogTrace($"Applying changes.");

            try
            {
                var state = ApplyChanges(context, changes);
                // Reached only when ApplyChanges succeeds; on failure the previous context is
                // kept, so the next mutator sees the state from before this one.
                context = context.WithState(state);
            }
            catch (Exception e)
            {
                _logger.LogFail($"Error applying changes from mutator {mutator.GetType()}.", e);
            }
        }

        return context.State;
    }

    private static int IndexOf(IReadOnlyList<object> objects, object obj)
    {
        for (var i = 0; i < objects.Count; i++)
        {
            // Uses object ==, so only the same instance matches, not an equal one.
            if (objects[i] == obj)
            {
                return i;
            }
        }

        throw new ArgumentException("Object not found.");
    }

    private sealed class PropertyMutatorBox<T>
        where T : IPropertyMutator
    {
        public T Instance
        {
            get;
        }

        public int Priority
        {
            get;
        }

        /// <summary>
        /// Starts false, so a mutator is never invoked until EnsureEnabled sets this.
        /// </summary>
        public bool IsEnabled
        {
            get;
            set;
        }

        public PropertyMutatorBox(T instance, int priority)
        {
            Instance = instance;
            Priority = priority;
        }
    }
}
