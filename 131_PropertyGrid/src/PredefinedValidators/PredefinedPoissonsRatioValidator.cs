/*
 * Range for Poisson's ratio: NumericLimitValidator is strict at both ends and is paired here with
 * MinValue 0.0, MaxValue 0.5 and default value 0.1.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.PredefinedValidators;

public class PredefinedPoissonsRatioValidator : IPredefinedValidator
{
	public string ErrorMessage => "The Poisson's ratio ν must be ranging between 0.0 and 0.5.";

	public IComparable MaxValue => 0.5;

	public IComparable MinValue => 0.0;

	public IValidationClass ValidationClass => new NumericLimitValidator();

	public IComparable Value => 0.1;
}
