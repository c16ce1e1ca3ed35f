/*
 * Represents a cross-section shape as an immutable record of eight dimensions and two integer
 * phase values, exposing a fixed Guid identifier, a default instance and two concrete material
 * slots. New variants come from `with` expressions on the init-only properties, and equality
 * compares all ten values.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteCompositeTrevResR1(double Bbf, double Bbfh, double Bw, double Hbf, double Hbfh, double H2, double Bc2, double H3, int Phase1, int Phase2) : ICssShape
{
    /// <summary>
    /// Gets the default name of the shape.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";

    public static readonly Guid Id = new("{933e6c51-33c7-4dbc-ab63-78f0a0f8d1a2}");

    public static readonly string TypeName = "";

    /// <summary>
    /// All eight dimensions start at zero, while Phase2 starts at 1 rather than 0.
    /// </summary>
    public static readonly ShapeConcreteCompositeTrevResR1 Default = new(Bbf: 0, Bbfh: 0, Bw: 0, Hbf: 0, Hbfh: 0, H2: 0, Bc2: 0, H3: 0, Phase1: 0, Phase2: 1);

    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[]
    {
        MaterialSlotType.Concrete, MaterialSlotType.Concrete
    };

    public double Bbf { get; init; } = Bbf;

    public double Bbfh { get; init; } = Bbfh;

    public double Bw { get; init; } = Bw;

    public double Hbf { get; init; } = Hbf;

    public double Hbfh { get; init; } = Hbfh;

    public double H2 { get; init; } = H2;

    public double Bc2 { get; init; } = Bc2;

    public double H3 { get; init; } = H3;

    public int Phase1 { get; init; } = Phase1;

    public int Phase2 { get; init; } = Phase2;
} 
