/*
 * Validates a positive numeric entry that may carry an upper bound. CostItemValidationRule
 * converts the input back to a number through ThicknessUnitConverter and rejects failed
 * conversions and values at or below zero. When a CostItemValidationRuleProp is attached, it also
 * rejects values above that object's UpperLimit. The limit is held in a DependencyObject, so it is
 * stored as a dependency property.
 */
using GALVENO.Common.UnitConverters;
using System;
using System.Globalization;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.Validators
{
    public class CostItemValidationRuleProp : System.Windows.DependencyObject 
    {
        /// <summary>
        /// Defaults to double.MaxValue, so an unset limit rejects nothing.
        /// </summary>
        public static readonly System.Windows.DependencyProperty UpperLimitProperty =
            System.Windows.DependencyProperty.Register("UpperLimit", typeof(double), typeof(CostItemValidationRuleProp), new System.Windows.FrameworkPropertyMetadata(double.MaxValue));
        
        public double UpperLimit
        {
            get { return (double)GetValue(UpperLimitProperty); }
            set { SetValue(UpperLimitProperty, value); }
        }
    }
    
    public class CostItemValidationRule : ValidationRule
    {
        public CostItemValidationRuleProp MyProperty{ get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var unitConverter = new ThicknessUnitConverter();
            object modelValue = unitConverter.ConvertBack(value, typeof(double),null, CultureInfo.InvariantCulture);

            // ConvertBack returning UnsetValue is treated as input that could not be converted.
            if (modelValue != System.Windows.DependencyProperty.UnsetValue)
            {
                Double dbl = Convert.ToDouble(modelValue);
                if (dbl <= 0)
                {
                    return new ValidationResult(false, Properties.Resources.ValueMustBePositiveMgs);
                }

                if (MyProperty != null)
                {
                    // An UpperLimit of zero disables the check. With UpperLimit 100, a value
                    // converting to 150 fails and 100 itself passes.
                    if (MyProperty.UpperLimit != 0 && dbl > MyProperty.UpperLimit)
                    {
                        return new ValidationResult(false, Properties.Resources.ValueWithinPercentageRangeMsg);
                    }
                }


                return ValidationResult.ValidResult;
            }
            else
            {
                return new ValidationResult(false, Properties.Resources.PosNumValueRequiredMsg);
            }
        }
    }
}
