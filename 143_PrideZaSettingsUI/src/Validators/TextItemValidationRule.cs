/*
 * Validates text that must parse as a positive number in the current culture and, when a
 * TextItemValidationRuleProp is attached, must lie within its limits. The limits default to
 * double.MinValue and double.MaxValue, so an unset side never rejects, and a NaN limit switches
 * that side off. On a range failure, MessageOfExceedingRange picks a less-than, more-than or
 * in-range message from the active sides.
 */
using GALVENO;
using PrideZa.SettingsUI.Properties;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.Validators
{
    public class TextItemValidationRuleProp : DependencyObject
    {
        public static readonly DependencyProperty UpperLimitProperty =
            DependencyProperty.Register("UpperLimit", typeof(double), typeof(TextItemValidationRuleProp), new FrameworkPropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty LowerLimitProperty =
            DependencyProperty.Register("LowerLimit", typeof(double), typeof(TextItemValidationRuleProp), new FrameworkPropertyMetadata(double.MinValue));

        public double UpperLimit
        {
            get { return (double)GetValue(UpperLimitProperty); }
            set { SetValue(UpperLimitProperty, value); }
        }
        public double LowerLimit
        {
            get { return (double)GetValue(LowerLimitProperty); }
            set { SetValue(LowerLimitProperty, value); }
        }
    }

    public class TextItemValidationRule : ValidationRule
    {
        public TextItemValidationRuleProp MyProperty { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            //False - if the value is not recognized or is less than or equal to zero or out of range
            //True - for other options
            if (value != DependencyProperty.UnsetValue)
            {
                // Each flag is true only when MyProperty exists and its limit is not NaN; only a
                // side whose flag is true is range-checked below.
                bool upperLimitIsNaN = MyProperty != null && !double.IsNaN(MyProperty.UpperLimit);
                bool lowerLimitIsNaN = MyProperty != null && !double.IsNaN(MyProperty.LowerLimit);
                double number = 0.0;
                bool result = false;

                try
                {
                    // A non-string value becomes null through the as cast, so TryParse returns
                    // false and the not-parsed message follows.
                    result = double.TryParse(value as String, NumberStyles.Any, CultureInfo.CurrentCulture, out number);
                }
                catch (System.FormatException)
                {
                    return new ValidationResult(false, Resources.PosNumValueRequiredMsg);
                }

                if (!result)
                {
                    return new ValidationResult(false, String.Format(Resources.ValueNotParsedCorrectly,value));
                }

                // Zero fails as well, before any limit is consulted.
                if (number <= 0)
                {
                    return new ValidationResult(false, Resources.ValueMustBePositiveMgs);
                }

                if (MyProperty != null)
                {
                    // Each comparison is passed 1e-10. Example: limits 1 and 10 reject 12 on the
                    // upper side; with LowerLimit NaN, only the upper limit is tested.
                    if ((number.IsGreater(MyProperty.UpperLimit, 1e-10) && upperLimitIsNaN) ||
                        (number.IsLesser(MyProperty.LowerLimit, 1e-10) && lowerLimitIsNaN))
                    {
                        return new ValidationResult(false, MessageOfExceedingRange(MyProperty.LowerLimit.ToString(), MyProperty.UpperLimit.ToString(), !lowerLimitIsNaN, !upperLimitIsNaN, number.ToString()));
                    }
                }
                return ValidationResult.ValidResult;
            }
            else
            {
                return new ValidationResult(false, Resources.PosNumValueRequiredMsg);
            }
        }

        /// <summary>
        /// Receives the negated flags, so true means that limit is NaN. A NaN lower limit yields
        /// the less-than message, a NaN upper limit yields the more-than message, and otherwise
        /// both bounds are quoted.
        /// </summary>
        string MessageOfExceedingRange(string lowerLimit, string upperLimit, bool lowerLimitIsNaN, bool upperLimitIsNaN, string value)
        {
            if (lowerLimitIsNaN)
            {
                return String.Format(Resources.ValueMustBeLessThan, value, upperLimit);
            }
            else if (upperLimitIsNaN)
            {
                return String.Format(Resources.ValueMustBeMoreThan, value, lowerLimit);
            }
            else
            {
                return String.Format(Resources.ValueInRange, value, lowerLimit, upperLimit);
            }
        }
    }
}
