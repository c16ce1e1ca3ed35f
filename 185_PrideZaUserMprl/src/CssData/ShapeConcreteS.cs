/*
 * Holds an S-shaped concrete section as an immutable record of six doubles, with one Concrete
 * material slot and static identifier data.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary> FT12 </summary>
public sealed record ShapeConcreteS(
    double H,
    double Bt,
    double Bb,
    double Bw,
    double Tt,
    double Tb)
    : ICssShape
{
    public static readonly Guid Id = new("{e2e220cd-3f6b-4337-a902-96a0fe34546f}");
    public static readonly ShapeConcreteS Default = new(0, 0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
    public static readonly string TypeName = Resources.CssTypeNavigator_sshape;

    /// <summary>
    /// Only H reaches the name, so sections that differ only in widths or thicknesses share it.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"S Shape {H.Length():F0}");
}
