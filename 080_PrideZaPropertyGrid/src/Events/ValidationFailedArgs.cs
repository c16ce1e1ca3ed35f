/*
 * Payload listing failed validations, each paired with its property, and able to merge them into
 * one error list.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Events;

public class ValidationFailedArgs
{
	public IPropertyServiceContext Context { get; }

	public IReadOnlyCollection<(Property Property, PropertyValidation Validation)> Errors { get; }

	internal ValidationFailedArgs(IPropertyServiceContext context, IReadOnlyCollection<(Property Property, PropertyValidation Validation)> errors)
	{
		Context = context;
		Errors = errors;
	}

	/// <summary>
	/// Each validation is turned into a ValidationResult, and the results are merged left to right.
	/// Aggregate has no seed, so an empty Errors collection throws InvalidOperationException.
	/// </summary>
	public IReadOnlyList<ValidationError> GetAllErrors()
	{
		return Errors.Select(((Property Property, PropertyValidation Validation) x) => x.Validation.ToValidationResult()).Aggregate((ValidationResult x, ValidationResult y) => x.Merge(y))
			.Errors;
	}
}
