/*
 * Positivity rule: PositiveValidator compares against a fixed 0.0 rather than MinValue or
 * MaxValue, both null here, and the default value is 0.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.PredefinedValidators;

public class PredefinedPositiveValidator : IPredefinedValidator
{
	public string ErrorMessage => "{0} value must be greater than zero.";

	public IComparable MaxValue => null;

	public IComparable MinValue => null;

	public IValidationClass ValidationClass => new PositiveValidator();

	public IComparable Value => 0;
}
