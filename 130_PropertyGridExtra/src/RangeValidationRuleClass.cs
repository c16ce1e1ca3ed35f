/*
 * Validates a typed thickness against a lower and upper bound held in a separate DependencyObject,
 * so the bounds can be supplied by binding while the rule itself stays a plain ValidationRule.
 */
using PrideZa.Translation;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace PropertyGrid.Extra
{
    public class RangeValidationRuleProps : DependencyObject
    {
        /// <summary>
        /// The defaults of negative and positive infinity leave both bounds open until values are
        /// set.
        /// </summary>
        public static readonly DependencyProperty BeforeThicknessProperty =
            DependencyProperty.Register(
                "BeforeThickness", typeof(double), typeof(RangeValidationRuleProps),
                new FrameworkPropertyMetadata(Double.NegativeInfinity));

        public static readonly DependencyProperty NextItemMaxThicknessProperty =
            DependencyProperty.Register(
                "NextItemMaxThickness", typeof(double), typeof(RangeValidationRuleProps),
                new FrameworkPropertyMetadata(Double.PositiveInfinity));

        public double BeforeThickness
        {
            get { return (double)GetValue(BeforeThicknessProperty); }
            set { SetValue(BeforeThicknessProperty, value); }
        }

        public double NextItemMaxThickness
        {
            get { return (double)GetValue(NextItemMaxThicknessProperty); }
            set { SetValue(NextItemMaxThicknessProperty, value); }
        }
    }

    public class WithinRangeValidationRule : ValidationRule
    {
        public WithinRangeValidationRule()
        { }

        public RangeValidationRuleProps RangeProperty { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double num;

            // Commas are read as decimal points, so "12,5" is checked as 12.5.
            if (double.TryParse(value.ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
            {
                var BeforeThickness = RangeProperty.BeforeThickness;
                var NextItemMaxThickness = RangeProperty.NextItemMaxThickness;
                // When the upper bound is negative infinity, a value below the lower bound gets
                // the greater-than message.
                if (Double.IsNegativeInfinity(NextItemMaxThickness) && num < BeforeThickness)
                {
                    return new ValidationResult(false, $"{Resources.ValidationMsg_EnterGreaterThen}: {BeforeThickness}");
                }
                // Both bounds are inclusive; with bounds 10 and 20, values 10 and 20 pass, while
                // 25 fails with "10-20" in the message.
                if (num < BeforeThickness || num > NextItemMaxThickness)
                {
                    return new ValidationResult(false, $"{Resources.ValidationMsg_EnterInRange}: {BeforeThickness}-{NextItemMaxThickness}");
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
            else
            {
                return new ValidationResult(false, Resources.ValidationMsg_NotNumber ?? "");
            }
        }
    }
}
