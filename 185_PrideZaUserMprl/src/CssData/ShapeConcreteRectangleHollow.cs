/*
 * Immutable record for a hollow rectangular concrete section with a separate wall value for each
 * of its four sides. It also carries the shared Guid, zero default, single concrete slot and
 * localized type name.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteRectangleHollow(double Width, double Height, double ThickLeft, double ThickRight,
                                                  double ThickTop, double ThickBottom) : ICssShape
{
    public static readonly Guid Id = new Guid("{2afa47be-525b-43ad-8410-9f378d59b68f}");
    public static readonly ShapeConcreteRectangleHollow Default = new ShapeConcreteRectangleHollow(0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_recthollow;

    public string GetDefaultName(CssStringFormatter f)
    {
        // Only Height and Width reach the name, in that order; the four side values never do.
        return f.Format($"CCSS I {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
    }
}
