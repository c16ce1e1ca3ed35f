/*
 * Immutable record of an L-shaped concrete section with four dimensions, whose default name is
 * built from H and B.
 */
using PrideZa.Plugin;
using System;
namespace PrideZa.UserMprl.CssData;

/// <summary>
/// L concrete shape
/// </summary>
public sealed record ShapeConcreteL(double H, double B, double Th, double Sh) :
    ICssShape
{
    public static readonly Guid Id = new("{9d763750-a18a-43a8-9040-269ba70b0edc}");
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_lshape;

    public static readonly ShapeConcreteL Default = new(0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// H and B pass through UnitsStringFormats.Length and print with no decimals (F0), so 250.6
    /// shows as 251, before f.Format gets the text.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"L Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
    }
}
