/*
 * Holds six double dimensions of a concrete cross-section as an immutable record with value
 * equality, plus a fixed identifier, an all-zero default and one concrete material slot.
 */
using PrideZa.Plugin;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Degenerated L concrete shape
/// </summary>
public sealed record ShapeConcreteLDegen(double Bw, double H, double H2, double Bw2, double Bw3, double Bla) :
    ICssShape
{
    public static readonly Guid Id = new("{c5b4619c-8bd5-4d4c-82a8-cfd62aac110e}");

    public static readonly ShapeConcreteLDegen Default = new(0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    public static readonly string TypeName = "";

    /// <summary>
    /// Gives the same name for every set of dimensions.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return "Cross-Section";
    }
}
