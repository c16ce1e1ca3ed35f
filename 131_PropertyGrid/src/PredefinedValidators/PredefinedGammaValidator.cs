/*
 * Pairs NumericLowerLimitValidator, whose check is a strict greater-than, with MinValue
 * 0.99999999, no MaxValue and a default value of 1.25.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.PredefinedValidators;

public class PredefinedGammaValidator : IPredefinedValidator
{
	public string ErrorMessage => "{0} value must be greater than 1.";

	public IComparable MaxValue => null;

	public IComparable MinValue => 0.99999999;

	public IValidationClass ValidationClass => new NumericLowerLimitValidator();

	public IComparable Value => 1.25;
}
