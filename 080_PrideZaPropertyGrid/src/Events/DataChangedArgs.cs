/*
 * Event payload carrying the service context and the list of properties that were modified.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Events;

public class DataChangedArgs
{
	public IPropertyServiceContext Context { get; }

	public IReadOnlyList<Property> ModifiedProperties { get; }

	internal DataChangedArgs(IPropertyServiceContext context, IReadOnlyList<Property> modifiedProperties)
	{
		Context = context;
		ModifiedProperties = modifiedProperties;
	}
}
