/*
 * Predefined validator for a correlation factor that pairs a numeric limit check with the limits,
 * the message and the value it supplies.
 */
using System;
using PropertyGrid.Interfaces;
using PropertyGrid.Validators;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    public class CorrelationFactorValidator : IPredefinedValidator
    {
        public string ErrorMessage
        {
            get { return "The correlation factor βw must be ranging between 0.6 and 10."; }
        }

        public IComparable MaxValue
        {
            // The limits sit a hair outside 0.6 and 10, so the endpoint values themselves fall
            // inside the range.
            get { return 10.00000000001; }
        }

        public IComparable MinValue
        {
            get { return 0.599999999999; }
        }

        public IValidationClass ValidationClass
        {
            get { return new NumericLimitValidator(); }
        }

        public IComparable Value
        {
            get { return 1; }
        }
    }
}
