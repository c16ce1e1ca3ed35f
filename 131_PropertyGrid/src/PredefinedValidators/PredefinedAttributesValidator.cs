/*
 * Describes attribute-based limits: it supplies a NumericAttributeLimitsValidator, a
 * four-placeholder message format and default value 0, and its MinValue and MaxValue are never
 * assigned, so both stay null.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.PredefinedValidators;

public class PredefinedAttributesValidator : IPredefinedValidator
{
    public string ErrorMessage => "{0} {1} {2} {3}";

    public IComparable MaxValue { get; }

    public IComparable MinValue { get; }

    public IValidationClass ValidationClass => new NumericAttributeLimitsValidator();

    public IComparable Value => 0;
}
