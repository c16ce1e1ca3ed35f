/*
 * Converts US customary values to SI by multiplying by a fixed factor, so settings can be written
 * in inches, lb/ft³, kips and kip·ft but stored in meters, kg/m³, newtons and newton-meters. For
 * example, 2.0.InchToMeter() gives 0.0508.
 */
using System.Runtime.CompilerServices;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;

/// <summary>Extensions methods.</summary>
internal static class UnitsExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double InchToMeter(this double value) => value * 0.0254;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double LbPerCuFtToKgPerM3(this double value) => value * 16.018463374; // 1 lb/ft^3 = 16.018463374kg/m^3

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double KipToNewton(this double value) => value * 4448.2216; // 1kips = 	4448.2216 N

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double KipFtToNewtonMeter(this double value) => value * 1355.8179483314004; // 1 kip•ft = 1355.8179483314004 N·m
}
