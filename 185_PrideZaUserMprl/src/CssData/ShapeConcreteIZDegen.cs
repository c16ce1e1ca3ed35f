/*
 * Holds nine double dimensions of a concrete cross-section as an immutable record with value
 * equality, plus a fixed identifier, an all-zero default and one concrete material slot.
 */
using PrideZa.Plugin;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// IZ Degen concrete shape
/// </summary>
public sealed record ShapeConcreteIZDegen(double Bn, double Bn3, double Hn, double Hc, double L, double Hn2, double Hc2, double Hc3, double R) :
    ICssShape
{
    public static readonly Guid Id = new("{3bd32a3c-2f9f-4d52-a329-e68616cbe41f}");

    public static readonly ShapeConcreteIZDegen Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    public static readonly string TypeName = "";

    /// <summary>
    /// Returns one fixed name whatever the dimension values.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return "Cross-Section";
    }
}
