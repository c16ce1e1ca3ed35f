/*
 * Holds one cross-section shape as an immutable record of ten dimensions and two integer phase
 * values, plus a fixed identifier, a default instance and a two-entry material slot list. Each
 * property is declared explicitly and initialized from its same-named constructor parameter, so it
 * takes the place of the property the compiler would otherwise generate.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteCompositeTrevResR(double Bbf, double Bw, double Hbf, double Hbfh, double H2, double Htfh, double Hc, double Btf, double L, double R, int Phase1, int Phase2) : ICssShape
{
    /// <summary>
    /// Gets the default name of the shape.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";

    public static readonly Guid Id = new("{0afbde9f-c1e3-4a4f-93c8-ab64aee52c27}");

    public static readonly string TypeName = "";

    /// <summary>
    /// All ten dimensions are zero, with Phase1 at 0 and Phase2 at 1.
    /// </summary>
    public static readonly ShapeConcreteCompositeTrevResR Default = new(Bbf: 0, Bw: 0, Hbf: 0, Hbfh: 0, H2: 0, Htfh: 0, Hc: 0, Btf: 0, L: 0, R: 0, Phase1: 0, Phase2: 1);

    /// <summary>
    /// Two slots, both concrete, listed in a fixed order.
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Concrete, MaterialSlotType.Concrete
    };

    public double Bbf { get; init; } = Bbf;

    public double Bw { get; init; } = Bw;

    public double Hbf { get; init; } = Hbf;
    public double Hbfh { get; init; } = Hbfh;

    public double H2 { get; init; } = H2;

    public double Htfh { get; init; } = Htfh;

    public double Hc { get; init; } = Hc;

    public double Btf { get; init; } = Btf;

    public double L { get; init; } = L;

    public double R { get; init; } = R;

    public int Phase1 { get; init; } = Phase1;

    public int Phase2 { get; init; } = Phase2;
} 
