/*
 * Describes one cross-section shape as an immutable record of eleven dimensions and two integer
 * phase values, with a fixed Guid identifier, a zero-sized default instance and two concrete
 * material slots. Variants are made with `with` expressions on the init-only properties, and value
 * equality compares all thirteen values.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteCompositeTrevResI1(double Bbf, double Bbfh, double Bbfh2, double Hbf, double Hbf2, double Hbf3, double Bw, double H2, double Hc, double L, double R, int Phase1, int Phase2) : ICssShape
{
    /// <summary>
    /// Gets the default name of the shape.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";

    public static readonly Guid Id = new("{63fc9d77-782f-447c-857a-a9c942df0e28}");

    public static readonly string TypeName = "";

    /// <summary>
    /// Every dimension is zero, while Phase1 is 0 and Phase2 is 1, so the two phases differ.
    /// </summary>
    public static readonly ShapeConcreteCompositeTrevResI1 Default = new(Bbf: 0, Bbfh: 0, Bbfh2: 0, Hbf: 0, Hbf2: 0, Hbf3: 0, Bw: 0, H2: 0, Hc: 0, L: 0, R: 0, Phase1: 0, Phase2: 1);

    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[] 
    {
        MaterialSlotType.Concrete, MaterialSlotType.Concrete
    };

    public double Bbf { get; init; } = Bbf;

    public double Bbfh { get; init; } = Bbfh;

    public double Bbfh2 { get; init; } = Bbfh2;

    public double Hbf { get; init; } = Hbf;

    public double Hbf2 { get; init; } = Hbf2;

    public double Hbf3 { get; init; } = Hbf3;

    public double Bw { get; init; } = Bw;

    public double H2 { get; init; } = H2;

    public double Hc { get; init; } = Hc;

    public double L { get; init; } = L;

    public double R { get; init; } = R;

    public int Phase1 { get; init; } = Phase1;

    public int Phase2 { get; init; } = Phase2;
}
