using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.DataAccess;
using PrideZa.PropertyGrid.Core.Mutators;
using PrideZa.PropertyGrid.Core.Validation;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core;

/// <summary>
/// Reducer manages state changes of <see cref="PrideZa.PropertyGrid.PropertyGrid"/>.
/// </summary>
internal partial class Reducer
{
	/// <summary>
	/// Used only by SetValues, to log the value a user gave the edited property.
	/// </summary>
	private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.reducer");
	private readonly EventDispatcher _eventDispatcher;
	private readonly DataAccessManager _dataAccessManager;
	private readonly MetainfoManager _metainfoManager;
	private readonly PropertyMutatorManager _mutatorManager;
	private readonly PropertyValidatorManager _validatorManager;
	private readonly DataTypeConverterManager _dataTypeConverter;

	public Reducer(EventDispatcher eventDispatcher,
		DataAccessManager dataAccessManager,
		MetainfoManager metainfoManager,
		PropertyMutatorManager stateMutatorManager,
		PropertyValidatorManager propertyValidatorManager,
		DataTypeConverterManager dataTypeConverter)
	{
		_eventDispatcher = eventDispatcher;
		_dataAccessManager = dataAccessManager;
		_metainfoManager = metainfoManager;
		_mutatorManager = stateMutatorManager;
		_validatorManager = propertyValidatorManager;
		_dataTypeConverter = dataTypeConverter;
	}

	/// <summary>
	/// Action types that match no case fall through, and the same state instance is returned
	/// unchanged.
	/// </summary>
	public State Invoke(State state, object action)
	{
		switch (action)
		{
			case SetObjectsAction setCodes:
				state = InvokeSetObjects(state, setCodes);
				break;
			case PropertyValueChangedAction propertyValueChangedAction:
				state = InvokePropertyValueChanged(state, propertyValueChangedAction);
				break;
			case PropertyValuesChangedAction propertyValuesChangedAction:
				state = InvokePropertyValuesChanged(state, propertyValuesChangedAction);
				break;
			case GroupCollapsedChangedAction groupCollapsedChangedAction:
				state = InvokeGroupCollapsedChanged(state, groupCollapsedChangedAction);
				break;
			case SignalRaisedAction signalRaisedAction:
				state = InvokeSignalRaised(state, signalRaisedAction);
				break;
			case PropertyValidatedAction propertyValidatedAction:
				state = InvokePropertyValidated(state, propertyValidatedAction);
				break;
			case RefreshAction refreshAction:
				state = InvokeRefresh(state, refreshAction);
				break;
		}

		return state;
	}

	private State InvokeSignalRaised(State state, SignalRaisedAction signalRaisedAction)
	{
		var context = DataAccessContext.Create(state, _dataAccessManager);
		// Signals are handled entirely by the mutator manager, against a context built from the
		// current state.
		return _mutatorManager.MutateOnSignal(context, signalRaisedAction.Signal);
	}

	private State InvokeGroupCollapsedChanged(State state, GroupCollapsedChangedAction groupCollapsedChangedAction)
	{
		var group = groupCollapsedChangedAction.Group;
		var isCollapsed = groupCollapsedChangedAction.IsCollapsed;

		// A group that isn't in the state leaves the state untouched, including the visibility of
		// its properties.
		if (!state.Groups.TryGetValue(group, out var groupState))
		{
			return state;
		}

		// Only properties whose own descriptor group has the same Id are matched, and properties
		// with no group count as NoGroup. A property in a child group has the child as its
		// descriptor group, so it is not matched when its parent collapses.
		var descriptions = state.Properties
			.Select(e => (property: e.Key, propertyState: e.Value, descriptor: _metainfoManager.GetDescriptor(e.Key)))
			.Where(e => (e.descriptor.Group ?? Group.NoGroup).Id == group.Id)
			.Select(e => (e.property, e.propertyState))
			.ToList();

		var properties = state.Properties;

		foreach (var (property, oldEntry) in descriptions)
		{
			var oldParameters = oldEntry.Parameters;
			// A missing Visibility parameter is treated as Visible. The expander change is then
			// applied on top of the current visibility instead of replacing it.
			var state1 = oldParameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
			var newParameters = oldParameters.Set(PropertyParameter.Visibility, state1.ChangeByExpander(isCollapsed));

			properties = properties.SetItem(property, oldEntry.WithParameters(newParameters));
		}

		state = state.WithProperties(properties);

		// update group
		groupState = groupState.WithCollapsed(isCollapsed);
		// The group's own collapsed flag is stored after the property visibilities, in the state
		// that already holds the new properties.
		var groupsNew = state.Groups.SetItem(group, groupState);

		return state.WithGroups(groupsNew);
	}

	private State InvokeSetObjects(State state, SetObjectsAction setObjectsAction)
	{
		// Passing no objects resets to a blank State, so all properties, groups and validation are
		// dropped.
		if (setObjectsAction.Objects.Count == 0)
		{
			return new State();
		}

		var objects = setObjectsAction.Objects;

		// The same objects only refresh in the requested mode, which keeps group collapse and
		// validation. Different objects start from a new State, so that earlier per-object state
		// is discarded.
		if (AreObjectsEqual(state.Objects, objects))
		{
			return Refresh(state, setObjectsAction.RefreshMode);
		}
		else
		{
			return FullRefresh(new State().WithObjects(objects));
		}
	}

	private State InvokeRefresh(State state, RefreshAction refreshAction)
	{
		return Refresh(state, refreshAction.RefreshMode);
	}

	private State Refresh(State state, RefreshMode refreshMode)
	{
		// Any RefreshMode other than No, Data or Full throws NotImplementedException.
		return refreshMode switch
		{
			RefreshMode.No => state,
			RefreshMode.Data => DataRefresh(state),
			RefreshMode.Full => FullRefresh(state),
			_ => throw new NotImplementedException(),
		};
	}

	/// <summary>
	/// Refreshes UI model and data only without metainfo loading.
	/// </summary>
	private State DataRefresh(State state)
	{
		var context = DataAccessContext.Create(state, _dataAccessManager);

		var properties = state.Properties;
		// The original dictionary is enumerated while properties is reassigned. This works because
		// SetItem returns a new immutable dictionary rather than changing the one being read.
		foreach (var property in state.Properties)
		{
			var key = property.Key;
			var propertyState = property.Value;
			var descriptor = _metainfoManager.GetDescriptor(key);

			var value = GetPropertyValue(context, key, descriptor, state.Objects);

			properties = properties.SetItem(key, propertyState.WithValue(value));
		}

		state = state.WithProperties(properties);

		// The context must carry the state with fresh values; otherwise EnsureEnabled and
		// MutateOnInitialize would work on stale values.
		context = context.WithState(state);

		// synchronize property states
		_mutatorManager.EnsureEnabled(context);
		_validatorManager.EnsureEnabled(context);

		return _mutatorManager.MutateOnInitialize(context);
	}

	/// <summary>
	/// Refreshes UI model and data including metainfo.
	/// </summary>
	private State FullRefresh(State state)
	{
		// Only a full refresh creates its context with interceptorSetup enabled; the other paths
		// use the default.
		var context = DataAccessContext.Create(state, _dataAccessManager, interceptorSetup: true);

		var properties = BuildProperties(context, state.Objects).ToImmutableDictionary(x => x.Item1, x => x.Item2);

		var groups = BuildGroups(properties.Keys).ToImmutableDictionary(x => x.Item1, x => x.Item2);

		// One fresh ObjectData is created per object, in the same order as Objects.
		var objectsData = state.Objects.Select((_) => new ObjectData()).ToImmutableList();

		// create next state
		state = state.WithObjectData(objectsData)
			.WithProperties(properties)
			.WithGroups(groups);

		context = context.WithState(state);

		// synchronize property states
		_mutatorManager.EnsureEnabled(context);
		_validatorManager.EnsureEnabled(context);

		return _mutatorManager.MutateOnInitialize(context);
	}

	private IEnumerable<(Property, PropertyState)> BuildProperties(
		IDataAccessContext context, IReadOnlyCollection<object> objects)
	{
		var properties = GetPropertiesInCommon(context, objects);

		for (int i = 0; i < properties.Count; i++)
		{
			var prop = properties[i];
			var property = prop.Property;
			var descriptor = prop.Descriptor;

			// Each value is read from all objects, and each parameter set starts from the
			// descriptor's InitialParameters. Validation starts empty.
			var value = GetPropertyValue(context, property, descriptor, objects);

			var propertyState = new PropertyState(
				value, descriptor.InitialParameters, PropertyValidation.Empty);

			yield return (property, propertyState);
		}
	}

	/// <summary>
	/// Finds properties all given objects have in common.
	/// </summary>
	/// <param name="objects">The objects.</param>
	/// <returns>Set of common properties</returns>
	private List<PropertyDeclaration> GetPropertiesInCommon(
		IDataAccessContext context,
		IReadOnlyCollection<object> objects)
	{
		// Objects are mapped to their DataType and deduplicated. Several objects of one type
		// therefore count as a single type when the shared properties are counted.
		return GetPropertiesInCommonReduce(objects
			.Select(_dataTypeConverter.Convert)
			.Distinct()
			.SelectMany(x => GetProperties(context, x)))
			.ToList();
	}

	private IEnumerable<(DataType, PropertyDeclaration)> GetProperties(IDataAccessContext context, DataType type)
	{
		foreach (var property in _dataAccessManager.List(context, type))
		{
			var descriptor = _metainfoManager.GetDescriptor(property);
			yield return (type, new PropertyDeclaration(property, descriptor));
		}
	}

	/// <summary>
	/// Reduces the properties all given types have in common.
	/// </summary>
	/// <param name="properties">The properties.</param>
	/// <returns>The properties all given types have in common.</returns>
	private static IEnumerable<PropertyDeclaration> GetPropertiesInCommonReduce(
		IEnumerable<(DataType, PropertyDeclaration)> properties)
	{
		// Counts how many types list each declaration. Example: A lists p and q, and B lists p.
		// That gives p=2, q=1 and numberOfTypes=2, so only p is kept.
		var sum = new Dictionary<PropertyDeclaration, int>();
		var types = new HashSet<DataType>();

		foreach (var (type, x) in properties)
		{
			types.Add(type);
			if (sum.TryGetValue(x, out var value))
			{
				sum[x] = value + 1;
			}
			else
			{
				sum.Add(x, 1);
			}
		}

		var numberOfTypes = types.Count;
		// A declaration survives only if its count equals the number of distinct types seen,
		// meaning every type listed it.
		return sum
			.Where(x => x.Value == numberOfTypes)
			.Select(x => x.Key);
	}

	/// <summary>
	/// Gets property value for given objects.
	/// </summary>
	/// <param name="property">The property.</param>
	/// <param name="descriptor">The property descriptor.</param>
	/// <param name="objects">The objects.</param>
	/// <returns>
	/// Collection of values with which has each object given property.
	/// </returns>
	private PropertyValue GetPropertyValue(
		IDataAccessContext context,
		Property property,
		PropertyDescriptor descriptor,
		IReadOnlyCollection<object> objects)
	{
		// Values are read through the data access manager, one per object, in object order, and
		// then wrapped together with the descriptor's presented value type.
		var values = objects.Select(x => _dataAccessManager.Get(context, x, property));
		return PropertyValue.Create(property, descriptor.PresentedValueType, values);
	}

	/// <summary>
	/// Builds the groups.
	/// </summary>
	/// <param name="properties">The properties.</param>
	/// <returns>The groups.</returns>
	private IEnumerable<(Group, GroupState)> BuildGroups(IEnumerable<Property> properties)
	{
		// Groups come from GetGroups, so the set includes NoGroup and every ancestor group.
		var groups = GetGroups(properties);

		foreach (var group in groups)
		{
			var groupState = new GroupState(
				_metainfoManager.GetDescriptor(group).InitialMetainfo,
				isCollapsed: false,
				CreateAutomationId(group));

			yield return (group, groupState);
		}
	}

	private HashSet<Group> GetGroups(IEnumerable<Property> properties)
	{
		// Properties without a group map to NoGroup. Each group is then expanded to itself plus
		// its Parent chain, and the HashSet removes shared ancestors. Example: C with parent P
		// yields C and P.
		return properties
			.Select(x => _metainfoManager.GetDescriptor(x).Group ?? Group.NoGroup)
			.SelectMany(FlattenGroupHierarchy)
			.ToHashSet();
	}

	private static IEnumerable<Group> FlattenGroupHierarchy(Group group)
	{
		var current = group;

		while (current is not null)
		{
			yield return current;
			current = current.Parent;
		}
	}

	private static string CreateAutomationId(Group group)
	{
		// The id is built from the HashId encoding of the group object.
		return $"pg_group_{HashId.Encode(group)}";
	}

	private static State InvokePropertyValidated(State state, PropertyValidatedAction propertyValidatedAction)
	{
		var property = propertyValidatedAction.Property;

		// Get property
		if (!state.Properties.TryGetValue(property, out var propertyState))
		{
			// property isn't in editor, do nothing
			return state;
		}

		// Set validation parameter
		var validation = propertyState.Validation.Set(PropertyValidation.ValuePreview, propertyValidatedAction.Validation);
		propertyState = propertyState.WithValidation(validation);

		// Create new state
		var properties = state.Properties.SetItem(property, propertyState);
		return state.WithProperties(properties);
	}

	private State InvokePropertyValueChanged(State state, PropertyValueChangedAction propertyValueChangedAction)
	{
		var property = propertyValueChangedAction.Property;
		// The single new value is repeated once per object, so every object receives it and the
		// length check in SetValues passes.
		var values = Enumerable.Repeat(propertyValueChangedAction.Value, state.Objects.Count).ToArray();

		return SetValues(state, property, values);
	}

	private State InvokePropertyValuesChanged(State state, PropertyValuesChangedAction propertyValuesChangedAction)
	{
		var property = propertyValuesChangedAction.Property;
		var values = propertyValuesChangedAction.Values;

		return SetValues(state, property, values);
	}

	private State SetValues(State state, Property property, object[] values)
	{
		// Values are paired with objects by index, so the counts must match.
		if (values.Length != state.Objects.Count)
		{
			throw new ArgumentException("Number of values must equal number of objects.", nameof(values));
		}

		var context = DataAccessContext.Create(state, _dataAccessManager);

		// The changing event fires before validation, so it is raised even when validation then
		// rejects the edit.
		_eventDispatcher.RaisePropertyChanging(context, property, values);

		var newObjects = new List<object>(state.Objects.Count);
		var changedProperties = new List<Property> { property };
		var refreshAll = false;

		// Do the pre-validation
		foreach (var value in values)
		{
			// Do pre-validation
			if (!DoPropertyValidation(context, property, value))
			{
				// Validation failed => Reset validation state for current value and return original state.
				// It is our intent to return original state in case of validation failure.
				// Reason is that we need to revert property values in PropertyGridControl to the original state.
				var propertyStateOriginal = state.Properties[property]
					.WithValidation(PropertyValidation.Empty);
				return state.WithProperties(state.Properties.SetItem(property, propertyStateOriginal));
			}
		}

		for (var i = 0; i < state.Objects.Count; i++)
		{
			var originalInstance = state.Objects[i];
			var newValue = values[i];
			// values[i] is written to Objects[i] through the data access manager.
			var writeResult = _dataAccessManager.Set(context, originalInstance, property, newValue);
			// A returned Instance replaces the original object in newObjects. Because the whole
			// object may differ, every property is recomputed. InstanceChanged is raised only when
			// a different object came back.
			if (writeResult.Instance != null)
			{
				var newState = writeResult.Instance;

				if (newState != originalInstance)
				{
					_eventDispatcher.RaiseInstanceChanged(originalInstance, newState);
				}

				newObjects.Add(newState);
				refreshAll = true;
			}
			else
			{
				newObjects.Add(originalInstance);

				// Side effects are collected only while refreshAll is still false. Once it is
				// true, every property is recomputed anyway.
				refreshAll = refreshAll || writeResult.RefreshAll;
				if (!refreshAll && writeResult.SideEffects != null)
				{
					changedProperties.AddRange(writeResult.SideEffects);
				}
			}
		}

		if (refreshAll)
		{
			// When refreshAll is set, the change list becomes all grid properties, which replaces
			// the edited property and any collected side effects.
			changedProperties = state.Properties.Keys.ToList();
		}

		// Update values
		var properties = state.Properties;
		foreach (var changedProperty in changedProperties)
		{
			// A changed property, including a side effect, that is not in the grid is skipped.
			if (!TryGetProperty(state, changedProperty, out var propertyState))
			{
				continue;
			}

			var descriptor = _metainfoManager.GetDescriptor(changedProperty);
			// Values are re-read from newObjects, so replaced instances are reflected.
			var newPropertyValue = GetPropertyValue(context, changedProperty, descriptor, newObjects);

			propertyState = propertyState.WithValue(newPropertyValue);

			// Side-effect properties are revalidated here. The edited property keeps its existing
			// validation, since it already passed pre-validation, and is logged instead.
			if (property != changedProperty)
			{
				// side effect handling
				var sideValidation = _validatorManager.ValidateValue(context, changedProperty, newPropertyValue);
				propertyState = propertyState.WithValidation(sideValidation);
			}
			else
			{
				_logger.LogInformation($"User changed value of property '{descriptor.PropertyName}' to new value '{string.Join(", ", newPropertyValue.ObjectValues)}'.");
			}

			properties = properties.SetItem(changedProperty, propertyState);
		}

		// Create new state
		state = state.WithProperties(properties).WithObjects(newObjects);

		context = context.WithState(state);

		// Call property mutators and validators
		foreach (var changedProperty in changedProperties)
		{
			// Mutators run one changed property at a time, and each run sees the state left by the
			// previous one.
			state = _mutatorManager.MutateOnPropertyChanged(context, changedProperty);
			context = context.WithState(state);
		}

		// Then the values-set mutator runs, then global validation. Events are raised last, from
		// the final state.
		state = _mutatorManager.MutateOnValuesSet(context);
		context = context.WithState(state);

		state = _validatorManager.ValidateGlobal(context);
		context = context.WithState(state);

		// try to raise validation error events
		TryRaiseValidationFailed(context);

		// send data changed event
		_eventDispatcher.RaiseDataChanged(context, changedProperties);

		// The context holds the latest state after every mutator and validator step.
		return context.State;
	}

	private bool DoPropertyValidation(DataAccessContext context, Property property, object? value)
	{
		// A failing value raises ValidationFailed for this single property before returning false.
		var validation = _validatorManager.ValidateValue(context, property, value);
		if (!validation.IsValid)
		{
			var failed = new[] { (property, validation) };
			_eventDispatcher.RaiseValidationFailed(context, failed);
			return false;
		}

		return true;
	}

	private void TryRaiseValidationFailed(PropertyServiceContext context)
	{
		// After global validation, every invalid property in the grid is reported in one event. No
		// event is raised when none fail.
		var failed = context.State.Properties
			.Where(x => !x.Value.Validation.IsValid)
			.Select(x => (x.Key, x.Value.Validation))
			.ToList();

		if (failed.Count == 0)
		{
			return;
		}

		_eventDispatcher.RaiseValidationFailed(context, failed);
	}

	internal static bool TryGetProperty(State state, Property property, out PropertyState propertyState)
	{
		// On a miss, propertyState is left at its default, so callers must check the return value.
		if (!state.Properties.TryGetValue(property, out propertyState))
		{
			return false;
		}

		return true;
	}
}
