/*
 * Collects the changes one mutator wants applied: parameter sets for single properties, parameters
 * for every property, and user data for each object. The Modify, ModifyAll and SetUserData calls
 * append or overwrite entries, and the three getters hand the accumulated state to whoever applies
 * it. Calls to Modify and SetUserData are kept in order, and duplicates are not merged.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Mutators;

public class PropertyMutatorOutput : IPropertyMutatorOutput
{
	/// <summary>
	/// The same property may appear more than once. Each entry is one Modify call.
	/// </summary>
	private readonly List<(Property Property, PropertyParameters Parameters)> _changes = new List<(Property, PropertyParameters)>();

	/// <summary>
	/// Set returns a PropertyParameters that is stored back into this field. Repeated ModifyAll
	/// calls therefore build on each other, and a later value for the same parameter replaces an
	/// earlier one.
	/// </summary>
	private PropertyParameters _globalChanges = new PropertyParameters();

	private readonly List<(object Obj, ImmutableDictionary<string, object> UserData)> _userDataChanges = new List<(object, ImmutableDictionary<string, object>)>();

	public PropertyMutatorOutput()
	{
	}

	public PropertyMutatorOutput(params (Property Property, PropertyParameters Parameters)[] changes)
		: this((IEnumerable<(Property, PropertyParameters)>)changes)
	{
	}

	/// <summary>
	/// Copies the sequence into a new list, so later edits to the caller's collection do not reach
	/// this output.
	/// </summary>
	public PropertyMutatorOutput(IEnumerable<(Property Property, PropertyParameters Parameters)> changes)
	{
		Ensure.NotNull(changes, "changes");
		_changes = new List<(Property, PropertyParameters)>(changes);
	}

	public void Modify(Property property, PropertyParameters parameters)
	{
		Ensure.NotNull(property, "property");
		Ensure.NotNull(parameters, "parameters");
		_changes.Add((property, parameters));
	}

	public void ModifyAll(IParameter parameter, object? value)
	{
		_globalChanges = _globalChanges.Set(parameter, value);
	}

	public void ModifyAll<T>(Parameter<T> parameter, T value) where T : notnull
	{
		_globalChanges = _globalChanges.Set(parameter, value);
	}

	public void SetUserData(object obj, ImmutableDictionary<string, object> userData)
	{
		Ensure.NotNull(obj, "obj");
		Ensure.NotNull(userData, "userData");
		_userDataChanges.Add((obj, userData));
	}

	public PropertyParameters GetGlobalParametersChanges()
	{
		return _globalChanges;
	}

	public IEnumerable<(Property Property, PropertyParameters Parameters)> GetParametersChanges()
	{
		// Returns the internal list itself, so entries added later through Modify are visible
		// through this result.
		return _changes;
	}

	public IEnumerable<(object Obj, ImmutableDictionary<string, object> UserData)> GetObjectUserDataChanges()
	{
		return _userDataChanges;
	}
}
