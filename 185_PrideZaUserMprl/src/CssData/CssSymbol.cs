/*
 * Turns numbers into CSS text by scaling them from internal units into the formatter's length or
 * angle unit. A value is tagged with its unit through CssStringFormat. An interpolated string
 * passed to CssStringFormatter.Format is built by the handler, which calls back into that same
 * formatter for each tagged hole. Only CssStringFormat holes are scaled; plain doubles and other
 * values are written unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace PrideZa.UserMprl.CssData;

public readonly ref struct CssStringFormat
{
    public readonly double Value;
    public readonly UnitType Unit;
    public enum UnitType
    {
        Length,
        Angle
    }
    public CssStringFormat(double value, UnitType unit)
    {
        Value = value;
        Unit = unit;
    }
}

public static class UnitsStringFormats
{
    public static CssStringFormat Length(this double value)
    {
        return new CssStringFormat(value, CssStringFormat.UnitType.Length);
    }
    public static CssStringFormat Angle(double value)
    {
        return new CssStringFormat(value, CssStringFormat.UnitType.Angle);
    }
}


[InterpolatedStringHandler]
public readonly ref struct CssStringInterpolatedStringHandler
{
    private readonly StringBuilder _sb = new StringBuilder();
    private readonly CssStringFormatter _formatter;

    /// <summary>
    /// The empty-string InterpolatedStringHandlerArgument on Format passes the formatter that
    /// Format was called on into this constructor.
    /// </summary>
    public CssStringInterpolatedStringHandler(int literalLength, int formattedCount, CssStringFormatter formatter)
    {
        _formatter = formatter;
    }

    public void AppendLiteral(string str)
    {
        _sb.Append(str);
    }

    public void AppendFormatted(CssStringFormat value, string? format = null)
    {
        _sb.Append(_formatter.Format(value, format));
    }

    /// <summary>
    /// Plain doubles skip unit scaling and are formatted with the current culture.
    /// </summary>
    public void AppendFormatted(double value, string? format = null)
    {
        _sb.Append(value.ToString(format));
    }

    public void AppendFormatted<T>(T value)
    {
        _sb.Append(value);
    }


    internal string GetFormattedText() => _sb.ToString();
}

public sealed class CssStringFormatter
{
    // cssSymbol contains formated length, this coefficient transforms m (registered to units of css) to length unit used by formater
    public readonly double _lengthCoeff;

    // the same for angle
    public readonly double _angleCoeff;
    
    public CssStringFormatter(double lengthCoeff, double angleCoeff)
    {
        _lengthCoeff = lengthCoeff;
        _angleCoeff = angleCoeff;
    }

    public string Format([InterpolatedStringHandlerArgument("")] ref CssStringInterpolatedStringHandler handler)
    {
        return handler.GetFormattedText();
    }

    public string Format(CssStringFormat value, string? format = null)
    {
        // Divides by the unit coefficient: with a length coefficient of 0.01, a Length of 0.5
        // prints as 50.
        double coeff = GetCoeff(value.Unit);
        return (value.Value / coeff).ToString(format);
    }

    private double GetCoeff(CssStringFormat.UnitType unit)
    {
        // Any unit other than Length or Angle throws NotImplementedException.
        return unit switch
        {
            CssStringFormat.UnitType.Length => _lengthCoeff,
            CssStringFormat.UnitType.Angle => _angleCoeff,
            _ => throw new NotImplementedException()
        };
    }
}
