/*
 * Base for mutators that react to named signals. OnSignal first filters by IsSignalSupported, then
 * calls the per-property hook for each property in the context and collects the non-null parameter
 * sets. Initialization walks the properties the same way through its own hook.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators;

public abstract class SignalPropertyMutator : IInitializePropertyMutator, IPropertyMutator, ISignalPropertyMutator
{
	protected abstract bool IsSignalSupported(string signal);

	public virtual bool IsEnabled(IPropertyServiceContext context)
	{
		return true;
	}

	public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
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

	public IPropertyMutatorOutput? OnSignal(IPropertyServiceContext context, string signal)
	{
		// An unsupported signal gives null, while a supported signal with no changes gives an
		// empty output.
		if (!IsSignalSupported(signal))
		{
			return null;
		}
		PropertyMutatorOutput propertyMutatorOutput = new PropertyMutatorOutput();
		foreach (KeyValuePair<Property, PropertyState> property in context.Properties)
		{
			PropertyParameters parameters;
			if ((parameters = OnSignal(property.Key, property.Value)) != null)
			{
				propertyMutatorOutput.Modify(property.Key, parameters);
			}
		}
		return propertyMutatorOutput;
	}

	/// <summary>
	/// The per-property hooks return null by default, so a subclass that overrides neither produces
	/// empty outputs. The signal hook is not passed the signal name.
	/// </summary>
	protected virtual PropertyParameters? OnInitialize(Property property, PropertyState state)
	{
		return null;
	}

	protected virtual PropertyParameters? OnSignal(Property property, PropertyState state)
	{
		return null;
	}
}
