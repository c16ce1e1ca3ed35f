/*
 * Immutable record of an inverted L concrete section with four dimensions; it reuses the L shape's
 * TypeName resource but keeps its own identifier.
 */
using PrideZa.Plugin;
using System;
namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Inverted L concrete shape
/// </summary>
public sealed record ShapeConcreteLInverted(double H, double B, double Th, double Sh) :
    ICssShape
{
    public static readonly Guid Id = new("{d29d8a68-0c2f-4391-923a-58cdb1dbe4a1}");
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_lshape;

    public static readonly ShapeConcreteLInverted Default = new(0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Uses the L naming pattern with rev inserted, so the two shapes' default names differ.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"L Shape rev {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
    }
}
