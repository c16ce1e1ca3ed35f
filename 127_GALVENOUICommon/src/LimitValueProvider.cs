/*
 * Exposes optional minimum and maximum bounds as WPF dependency properties so they can be set or
 * bound in XAML, and turns them into a LimitValidation rule on request. GetValidator picks the
 * rule kind from which bounds are set, fills an unset side with infinity, and returns null when
 * neither bound is set.
 */
using GALVENO.DataModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVENO.UI.Common
{
        /// <summary>
        /// Provides a <see cref="ValidationRule"/> for the specified limits.
        /// </summary>
        public class LimitValueProvider : FrameworkElement, ILimitValueProvider
        {
                /// <summary>
                /// Both bounds default to null, which means that side is unbounded.
                /// </summary>
                public static readonly DependencyProperty MinValueProperty =
                        DependencyProperty.Register("MinValue", typeof(double?), typeof(LimitValueProvider), new UIPropertyMetadata(null));

                public static readonly DependencyProperty MaxValueProperty =
                        DependencyProperty.Register("MaxValue", typeof(double?), typeof(LimitValueProvider), new UIPropertyMetadata(null));


                public double? MinValue
                {
                        get { return (double?)this.GetValue(MinValueProperty); }
                        set { this.SetValue(MinValueProperty, value); }
                }

                public double? MaxValue
                {
                        get { return (double?)this.GetValue(MaxValueProperty); }
                        set { this.SetValue(MaxValueProperty, value); }
                }

                public ValidationRule GetValidator(object propertyOwner, string propertyName, IValueConverter converter = null)
                {
                        LimitValidation validator = GetValidationRule(converter, propertyName);

                        // A converter is also assigned through the Converter property, but only
                        // when a rule exists and a converter was supplied; with no bounds the null
                        // result is returned unchanged.
                        if (validator != null && converter != null)
                                validator.Converter = converter;

                        return validator;
                }

                /// <summary>
                /// Checks run in order, so having both bounds wins over either alone; e.g. MinValue
                /// 0 with MaxValue 10 gives Within 0 to 10, while MinValue 0 alone gives
                /// GreterOrEqualThan with positive infinity as its upper bound.
                /// </summary>
                private LimitValidation GetValidationRule(IValueConverter converter, string propertyName)
                {
                        if (this.MinValue != null && this.MaxValue != null)
                                return new LimitValidation(converter, ValueLimiting.Within, (double)this.MinValue, (double)this.MaxValue);

                        if (this.MinValue != null)
                                return new LimitValidation(converter, ValueLimiting.GreterOrEqualThan, (double)this.MinValue, double.PositiveInfinity);

                        if (this.MaxValue != null)
                                return new LimitValidation(converter, ValueLimiting.LessOrEqualThan, double.NegativeInfinity, (double)this.MaxValue);

                        // Neither bound is set, so there is no rule and callers must handle null.
                        return null;
                }
        }
}
