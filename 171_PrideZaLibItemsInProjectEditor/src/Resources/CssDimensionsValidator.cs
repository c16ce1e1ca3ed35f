/*
 * Sets up size limits for CSS shape dimensions in the property grid, in two ways.
 * WithTestCssDimensions and WithTestCssSteelDimensions only tag a property with a marker
 * parameter. CssDimensionsValidator later finds those markers in the context and applies fixed
 * limits. Both sides use the same static Parameter fields. The other extension methods pass a
 * lower or upper bound to ShouldBeHigherThan or ShouldBeLowerThan. They also give it a message
 * that shows the bound in a length unit with its short name.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources;

using System;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Validation;
using PrideZa.UserMprl;

internal static class CssDimensionsPropertyConfigurationExtension
{
    /// <summary>
    /// Marks the property for the general check in CssDimensionsValidator. The Unit value carries
    /// no data; only the parameter's presence matters.
    /// </summary>
    public static PropertyConfiguration<TType> WithTestCssDimensions<TType>(
        this PropertyConfiguration<TType> configuration)
    {
        return configuration.WithParameter(CssDimensionsValidator.TestCssDimensions, LanguageExt.Unit.Default);
    }

    /// <summary>
    /// Marks the property for the steel check, which allows a smaller minimum than the general
    /// check.
    /// </summary>
    public static PropertyConfiguration<TType> WithTestCssSteelDimensions<TType>(
        this PropertyConfiguration<TType> configuration)
    {
        return configuration.WithParameter(CssDimensionsValidator.TestCssSteelDimensions, LanguageExt.Unit.Default);
    }

    /// <summary>
    /// Uses a fixed bound that does not depend on the object. The message always shows it in
    /// CssLength, formatted by that unit's converter.
    /// </summary>
    public static PropertyConfiguration<TType> WithCssMinValueValidation<TType>(
        this PropertyConfiguration<TType> configuration,
        double minValue = 0.001)
    {
        return configuration.ShouldBeHigherThan(
            _ => minValue,
            (x, v) => string.Format(SyneLin.WsLibCssService.Properties.Resources.MinCssDimensionPar, x, SyneLin.Common.Units.CssLength.Converter.Convert(v, typeof(string), null, null), SyneLin.Common.Units.CssLength.ShortCut),
            false);
    }

     public static PropertyConfiguration<TType> CssShouldBeGreaterThan<TType>(
        this PropertyConfiguration<TType> configuration,
        Func<TType, double> boundGetter,
        bool excludeExtreme = false,
        SyneLin.Common.UnitData unit = null)
        where TType : ICssShape
    {
        // The unit only affects the error text: it converts the bound to a string and supplies the
        // short name after it.
        unit ??= SyneLin.Common.Units.CssLength;

        return configuration.ShouldBeHigherThan(
            obj =>
            {
                // The bound is read from the edited model's ShapeObj. This works only when the
                // object is an ICssModel whose shape is a TType; any other object gets a lower
                // bound of 0.001.
                if (obj is PrideZa.CssDialogService.Models.ICssModel cssModel && cssModel.ShapeObj is TType numericType)
                {
                    return boundGetter(numericType);
                }
                else
                {
                    return 0.001;
                }
            },
            (x, v) => string.Format(SyneLin.WsLibCssService.Properties.Resources.MinCssDimensionPar, x, unit.Converter.Convert(v, typeof(string), null, null), unit.ShortCut),
            excludeExtreme);
    }

    public static PropertyConfiguration<TType> CssShouldBeLessThan<TType>(
        this PropertyConfiguration<TType> configuration,
        Func<TType, double> boundGetter,
        bool excludeExtreme = false,
        SyneLin.Common.UnitData unit = null)
        where TType : ICssShape
    {
        unit ??= SyneLin.Common.Units.CssLength;

        return configuration.ShouldBeLowerThan(
            obj =>
            {
                // Same lookup as in CssShouldBeGreaterThan. When no matching shape is found, the
                // upper bound falls back to 20.001, the same value as MaxCssDimension.
                if (obj is PrideZa.CssDialogService.Models.ICssModel cssModel && cssModel.ShapeObj is TType numericType)
                {
                    return boundGetter(numericType);
                }
                else
                {
                    return 20.001;
                }
            },
            (x, v) => string.Format(SyneLin.WsLibCssService.Properties.Resources.MinCssDimensionPar, x, unit.Converter.Convert(v, typeof(string), null, null), unit.ShortCut),
            excludeExtreme);
    }
}

/// <summary>
/// Checks a value only when its property carries one of the two marker parameters. Without either
/// marker, every value passes.
/// </summary>
internal class CssDimensionsValidator : IPropertyValueValidator
{
    public static readonly Parameter<LanguageExt.Unit> TestCssDimensions = new Parameter<LanguageExt.Unit>("test_css_dimensions");
    public static readonly Parameter<LanguageExt.Unit> TestCssSteelDimensions = new Parameter<LanguageExt.Unit>("test_css_steel_dimensions");
    private const double MinCssDimension = 5e-3;
    private const double MinSteelCssDimension = 1e-3;
    private const double MaxCssDimension = 20.001;

    /// <summary>
    /// Always enabled; what gets checked depends only on the property's parameters.
    /// </summary>
    public bool IsEnabled(IPropertyServiceContext context)
    {
        return true;
    }

    public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
    {
        PropertyParameters parameters = context.Properties[property].Parameters;
        if (parameters.Contains(TestCssDimensions))
        {
            // Unboxing cast: the value must be a boxed double, or an InvalidCastException is
            // thrown.
            var floatValue = (double)value;
            // The comparison is inclusive, so 0.005 itself fails while 0.0051 passes.
            if (floatValue <= MinCssDimension)
                return ValidationResult.Invalid("Value is too small");
            
            if (floatValue > MaxCssDimension)
                return ValidationResult.Invalid("Value is too big");
        }

        // If a property carries both markers, the general block runs first and may return before
        // this one is reached.
        if (parameters.Contains(TestCssSteelDimensions))
        {
            var floatValue = (double)value;
            // The comparison is strict, so 0.001 itself passes here, unlike the general minimum.
            if (floatValue < MinSteelCssDimension)
                return ValidationResult.Invalid("Value is too small");
            
            if (floatValue > MaxCssDimension)
                return ValidationResult.Invalid("Value is too big");
        }

        return ValidationResult.Valid;
    }
}
