/*
 * Immutable action objects that describe changes to the grid. They cover a property value or
 * several values, a validation outcome, the inspected objects with a refresh mode, a refresh
 * request, a group's collapsed state and a named signal. Each one only stores its constructor
 * arguments in get-only properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyValueChangedAction
{
    public Property Property { get; }
    public object Value { get; }

    public PropertyValueChangedAction(Property property, object value)
    {
        Property = property;
        Value = value;
    }
}

internal class PropertyValuesChangedAction
{
    public Property Property { get; }
    public object[] Values { get; }

    public PropertyValuesChangedAction(Property property, object[] values)
    {
        Property = property;
        Values = values;
    }
}

internal class PropertyValidatedAction
{
    public Property Property { get; }
    public ValidationResult Validation { get; }

    public PropertyValidatedAction(Property property, ValidationResult validation)
    {
        Property = property;
        Validation = validation;
    }
}

internal class SetObjectsAction
{
    public IReadOnlyList<object> Objects { get; }
    public RefreshMode RefreshMode { get; }

    public SetObjectsAction(IEnumerable<object> objects, RefreshMode refreshMode)
    {
        RefreshMode = refreshMode;
        // A null sequence becomes an empty array, so Objects is never null.
        if (objects is null)
        {
            Objects = Array.Empty<object>();
        }
        else if (objects is IReadOnlyList<object> objList)
        {
            // An IReadOnlyList is kept as the same instance, so later edits to a mutable list
            // passed in show through Objects. Any other sequence is materialized once with ToList.
            Objects = objList;
        }
        else
        {
            Objects = objects.ToList();
        }
    }
}

internal class RefreshAction
{
    public RefreshAction(RefreshMode refreshMode)
    {
        RefreshMode = refreshMode;
    }

    public RefreshMode RefreshMode { get; }
}

internal class GroupCollapsedChangedAction
{
    public Group Group { get; }
    public bool IsCollapsed { get; }

    public GroupCollapsedChangedAction(Group group, bool isCollapsed)
    {
        Group = group;
        IsCollapsed = isCollapsed;
    }
}

internal class SignalRaisedAction
{
    public string Signal { get; }

    public SignalRaisedAction(string signal)
    {
        Signal = signal;
    }
}
