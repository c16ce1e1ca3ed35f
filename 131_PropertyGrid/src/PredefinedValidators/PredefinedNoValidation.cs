/*
 * Turns validation off: EmptyValidator accepts every value, and the message, limits and default
 * value are all null.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.PredefinedValidators;

public class PredefinedNoValidation : IPredefinedValidator
{
	public string ErrorMessage => null;

	public IComparable MaxValue => null;

	public IComparable MinValue => null;

	public IValidationClass ValidationClass => new EmptyValidator();

	public IComparable Value => null;
}
