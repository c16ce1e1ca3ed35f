/*
 * Base for mutators that run one Mutate routine both at initialization and whenever values are
 * set. Subclasses decide when it is enabled and build the whole output.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators;

public abstract class ValuesUpdatedMutator : IValuesSetPropertyMutator, IPropertyMutator, IInitializePropertyMutator
{
	public abstract bool IsEnabled(IPropertyServiceContext context);

	protected abstract IPropertyMutatorOutput? Mutate(IPropertyServiceContext context);

	public IPropertyMutatorOutput? OnInitialize(IPropertyServiceContext context)
	{
		return Mutate(context);
	}

	public IPropertyMutatorOutput? OnValuesSet(IPropertyServiceContext context)
	{
		return Mutate(context);
	}
}
