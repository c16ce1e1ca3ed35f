/*
 * Internal hub for the grid's four events. Each Raise method wraps its arguments in the matching
 * public args object and invokes the event. If nothing is subscribed, the args object is still
 * built, but the null-conditional invoke skips the call. Handlers run synchronously, in the order
 * they subscribed.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;

namespace PrideZa.PropertyGrid.Events;

internal class EventDispatcher
{
	internal event Action<ValidationFailedArgs>? ValidationFailed;

	internal event Action<InstanceChangedArgs>? InstanceChanged;

	internal event Action<DataChangedArgs>? DataChanged;

	internal event Action<PropertyChangingArgs>? PropertyChanging;

	internal void RaiseValidationFailed(PropertyServiceContext context, IReadOnlyCollection<(Property Property, PropertyValidation Validation)> errors)
	{
		ValidationFailedArgs obj = new ValidationFailedArgs(context, errors);
		this.ValidationFailed?.Invoke(obj);
	}

	internal void RaiseInstanceChanged(object? old, object? @new)
	{
		InstanceChangedArgs obj = new InstanceChangedArgs(old, @new);
		this.InstanceChanged?.Invoke(obj);
	}

	internal void RaiseDataChanged(PropertyServiceContext context, IReadOnlyList<Property> modifiedProperties)
	{
		DataChangedArgs obj = new DataChangedArgs(context, modifiedProperties);
		this.DataChanged?.Invoke(obj);
	}

	/// <summary>
	/// The newValues array is stored as it is in PropertyChangingArgs, so handlers see the caller's
	/// own array through a read-only view.
	/// </summary>
	internal void RaisePropertyChanging(PropertyServiceContext context, Property property, object[] newValues)
	{
		PropertyChangingArgs obj = new PropertyChangingArgs(context, property, newValues);
		this.PropertyChanging?.Invoke(obj);
	}
}
