/*
 * Turns doubles into display text through one value converter per physical quantity. It also
 * exposes each quantity's unit label, read once in the constructor by converting the value 1 with
 * the "htmlSign" parameter. Both the labels and ToStr format with the calling thread's current
 * culture. GetFormulas returns an empty string unless a subclass overrides it.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.Results;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Data;

namespace GALVENO.Common.Formulas;

public abstract class FormulasGenerator : IFormulasGenerator
{
    /// <summary>
    /// Each getter builds a new converter on every access; none is shared or cached.
    /// </summary>
    private static IValueConverter ForceConverter { get => new ForceConverter(); }
    private static IValueConverter MomentConverter { get => new BendMomentConverter(); }
    private static IValueConverter CheckValueConverter { get => new CheckValueConverter(); }
    private static IValueConverter StressConverter { get => new StressConverter(); }
    private static IValueConverter LengthConverter { get => new PLConverter(); }
    private static IValueConverter AreaConverter { get => new PLLConverter(); }
    private static IValueConverter SectionModulusConverter { get => new PLLLConverter(); }
    private static IValueConverter InertiaConverter { get => new PLLLLConverter(); }
    private static IValueConverter AngleConverter { get => new AngleConverter(); }
    private static IValueConverter CoeffConverter { get => new CoeffConverter(); }
    private static IValueConverter StrainConverter { get => new StrainConverter(); }
    private static IValueConverter TimeConverter { get => new TimeConverter(); }
    private static IValueConverter CrackWidthConverter { get => new CrackWidthConverter(); }
    private static IValueConverter ReinfRatioConverter { get => new ReinfRatioConverter(); }

    /// <summary>
    /// These are fixed at construction, so a later culture change does not update them.
    /// </summary>
    public string ForceUnitString { get; }
    public string MomentUnitString { get; }
    public string CheckValueUnitString { get; }
    public string StressUnitString { get; }
    public string LengthUnitString { get; }
    public string AreaUnitString { get; }
    public string SectionModulusUnitString { get; }
    public string InertiaUnitString { get; }
    public string AngleUnitString { get; }
    public string ConstantUnitString { get; }
    public string StrainUnitString { get; }
    public string TimeUnitString { get; }
    public string CrackWidthUnitString { get; }
    public string ReinfRatioUnitString { get; }

    public FormulasGenerator()
    {
        ForceUnitString = GetUnitString(ForceConverter);
        MomentUnitString = GetUnitString(MomentConverter);
        CheckValueUnitString = GetUnitString(CheckValueConverter);
        StressUnitString = GetUnitString(StressConverter);
        LengthUnitString = GetUnitString(LengthConverter);
        AreaUnitString = GetUnitString(AreaConverter);
        SectionModulusUnitString = GetUnitString(SectionModulusConverter);
        InertiaUnitString = GetUnitString(InertiaConverter);
        AngleUnitString = GetUnitString(AngleConverter);
        ConstantUnitString = GetUnitString(CoeffConverter);
        // Strain alone goes through GetStrainString, which rewrites an exponent label into a
        // power-of-ten term.
        StrainUnitString = GetStrainString(StrainConverter);
        TimeUnitString = GetUnitString(TimeConverter);
        CrackWidthUnitString = GetUnitString(CrackWidthConverter);
        ReinfRatioUnitString = GetUnitString(ReinfRatioConverter);
    }

    public virtual string GetFormulas(ITableItemWithEquations item)
    {
        // Passes a null header suffix and the default isCompact of true.
        return GetFormulas(item, null);
    }

    public virtual string GetFormulas(ITableItemWithEquations item, string? headerSuffix, bool isCompact = true)
    {
        return string.Empty;
    }

    public static string ToStr(double value, FormulasConverterType converterType)
    {
        // An enum value missing from this switch maps to null.
        IValueConverter valueConverter = converterType switch
        {
            FormulasConverterType.Force => ForceConverter,
            FormulasConverterType.Moment => MomentConverter,
            FormulasConverterType.CheckValue => CheckValueConverter,
            FormulasConverterType.Stress => StressConverter,
            FormulasConverterType.Length => LengthConverter,
            FormulasConverterType.Area => AreaConverter,
            FormulasConverterType.SectionModulus => SectionModulusConverter,
            FormulasConverterType.Inertia => InertiaConverter,
            FormulasConverterType.Angle => AngleConverter,
            FormulasConverterType.Constant => CoeffConverter,
            FormulasConverterType.Strain => StrainConverter,
            FormulasConverterType.Time => TimeConverter,
            FormulasConverterType.CrackWidth => CrackWidthConverter,
            FormulasConverterType.ReinfRatio => ReinfRatioConverter,
            _ => null,
        };

        // With no converter, the number is printed with the current culture and no unit
        // conversion.
        return valueConverter == null ? value.ToString(CultureInfo.CurrentCulture) : ResultsConverter(valueConverter, value);
    }

    public static string ResultsConverter(IValueConverter converter, double value)
    {
        // Unlike GetUnitString, this passes a null converter parameter; a null result becomes an
        // empty string.
        return converter.Convert(value, typeof(string), null, GetCultureInfo())?.ToString() ?? string.Empty;
    }

    public static string LitNum(double value)
    {
        // Keeps up to six decimals and drops trailing zeros: 2.50 gives "2.5" and 0.1234567 gives
        // "0.123457", with the culture's decimal separator.
        return value.ToString("0.######", CultureInfo.CurrentCulture);
    }

    public static string GetUnitString(IValueConverter converter)
    {
        return converter.Convert(1d, typeof(string), "htmlSign", GetCultureInfo())?.ToString() ?? string.Empty;
    }

    public static string GetStrainString(IValueConverter converter)
    {
        string tmp = GetUnitString(converter);

        // For example, a label "1e-3" matches with group "-3" and becomes "\cdot 10^{-3}". The
        // whole label is replaced even if the match is only part of it, and a label without a
        // match is returned unchanged.
        Match match = Regex.Match(tmp, @"[0-9]+e([0-9-]+)");
        if (match.Success)
            tmp = $"\\cdot 10^{{{match.Groups[1].Value}}}";

        return tmp;
    }

    protected static double ShiftDecimalPlaces(double number, int numberOfDecimalPlaces)
    {
        // Multiplies by 10^n: (1.25, 2) gives 125, and a negative count shifts the other way, so
        // (125, -2) gives 1.25, subject to floating-point rounding.
        return number * Math.Pow(10, numberOfDecimalPlaces);
    }

    private static CultureInfo GetCultureInfo()
    {
        // Reads the culture of the thread making the call at that moment.
        return Thread.CurrentThread.CurrentCulture;
    }
}
