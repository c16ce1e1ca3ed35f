/*
 * Base classes for mutators that react to property value changes. Initialization calls a hook for
 * every property in the context and gathers the non-null parameter sets into one output. A value
 * change consults the hook for the changed property only, and returns null when the hook has
 * nothing to change. The generic variant is identical except that it is enabled only when the
 * context holds at least one object of type T.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators;

public abstract class ValuePropertyMutator : IInitializePropertyMutator, IPropertyMutator, IValuePropertyMutator
{
	public virtual bool IsEnabled(IPropertyServiceContext context)
	{
		return true;
	}

	public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
	{
		PropertyMutatorOutput propertyMutatorOutput = new PropertyMutatorOutput();
		foreach (KeyValuePair<Property, PropertyState> property in context.Properties)
		{
			PropertyParameters parameters;
			if ((parameters = OnInitialize(property.Key, property.Value)) != null)
			{
				propertyMutatorOutput.Modify(property.Key, parameters);
			}
		}
		return propertyMutatorOutput;
	}

	public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property)
	{
		// The hook receives the changed property together with its current state, looked up from
		// the context.
		PropertyParameters propertyParameters = OnPropertyValueChange(property, context.Properties[property]);
		if (propertyParameters == null)
		{
			return null;
		}
		// Uses the params constructor to wrap this single change.
		return new PropertyMutatorOutput((property, propertyParameters));
	}

	protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state)
	{
		return null;
	}

	protected virtual PropertyParameters? OnPropertyValueChange(Property property, PropertyState state)
	{
		return null;
	}
}

public abstract class ValuePropertyMutator<T> : IInitializePropertyMutator, IPropertyMutator, IValuePropertyMutator
{
	public virtual bool IsEnabled(IPropertyServiceContext context)
	{
		// With T = Foo, objects of types Foo and Bar enable the mutator, while objects of Bar
		// alone, or no objects at all, leave it disabled.
		return context.Objects.OfType<T>().Any();
	}

	public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
	{
		PropertyMutatorOutput propertyMutatorOutput = new PropertyMutatorOutput();
		foreach (KeyValuePair<Property, PropertyState> property in context.Properties)
		{
			PropertyParameters parameters;
			if ((parameters = OnInitialize(property.Key, property.Value)) != null)
			{
				propertyMutatorOutput.Modify(property.Key, parameters);
			}
		}
		return propertyMutatorOutput;
	}

	public IPropertyMutatorOutput? OnValueChange(IPropertyServiceContext context, Property property)
	{
		PropertyParameters propertyParameters = OnPropertyValueChange(property, context.Properties[property]);
		if (propertyParameters == null)
		{
			return null;
		}
		return new PropertyMutatorOutput((property, propertyParameters));
	}

	protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state)
	{
		return null;
	}

	protected virtual PropertyParameters? OnPropertyValueChange(Property property, PropertyState state)
	{
		return null;
	}
}
