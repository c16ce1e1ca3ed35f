/*
 * Payload describing a pending property change: the context, the target property and the values
 * about to be applied.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Events;

public class PropertyChangingArgs
{
	public IPropertyServiceContext Context { get; }

	public Property Property { get; }

	public IReadOnlyList<object> NewValues { get; }

	internal PropertyChangingArgs(IPropertyServiceContext context, Property property, IReadOnlyList<object> newValues)
	{
		Context = context;
		Property = property;
		NewValues = newValues;
	}
}
