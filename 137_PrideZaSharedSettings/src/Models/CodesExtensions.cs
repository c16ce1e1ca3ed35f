/*
 * Maps the design code enum to the country code enum and back. The two directions are not
 * symmetric. Steel and concrete codes for the same region collapse into one country code, and the
 * reverse mapping always returns the concrete variant. For example, Codes.UsSteel maps to
 * CountryCode.US, which maps back to Codes.UsConcrete. Any value without an arm, in either
 * direction, throws NotImplementedException.
 */
using GALVENO;
using System;

namespace PrideZa.SharedSettings.Models;

public static class CodesExtensions
{
    public static CountryCode GetCountryCode(this Codes code)
    {
        return code switch
        {
            Codes.EuConcrete => CountryCode.Eurocode,
            Codes.EuSteel => CountryCode.Eurocode,
            Codes.UsConcrete => CountryCode.US,
            Codes.UsSteel => CountryCode.US,
            Codes.Canada => CountryCode.Canada,
            Codes.Australia => CountryCode.Australia,
            Codes.Russia => CountryCode.Russia,
            Codes.China => CountryCode.China,
            Codes.India => CountryCode.India,
            Codes.HongKong => CountryCode.HongKong,
            Codes.Sia => CountryCode.SIA,
            Codes.Gfrp => CountryCode.GFRP,
            _ => throw new NotImplementedException()
        };
    }

    /// <summary>
    /// Eurocode and US map to their concrete codes only, so a caller that needs a steel code cannot
    /// recover it from the country code alone.
    /// </summary>
    public static Codes GetCode(this CountryCode countryCode)
    {
        return countryCode switch
        {
            CountryCode.Eurocode => Codes.EuConcrete,
            CountryCode.US => Codes.UsConcrete,
            CountryCode.Canada => Codes.Canada,
            CountryCode.Australia => Codes.Australia,
            CountryCode.Russia => Codes.Russia,
            CountryCode.China => Codes.China,
            CountryCode.India => Codes.India,
            CountryCode.HongKong => Codes.HongKong,
            CountryCode.SIA => Codes.Sia,
            CountryCode.GFRP => Codes.Gfrp,
            _ => throw new NotImplementedException()
        };
    }
}
