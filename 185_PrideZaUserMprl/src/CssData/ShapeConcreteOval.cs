/*
 * Immutable record for a concrete oval section. It carries the same static set as the other
 * concrete shapes: a Guid, an all-zero default, one concrete slot and a localized type name.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteOval(double Width, double Height, double Alfa) : ICssShape
{
    public static readonly Guid Id = new Guid("{E8787C5A-FA40-498D-B1D0-D9411E004A00}");
    public static readonly ShapeConcreteOval Default = new ShapeConcreteOval(0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_oval;

    public string GetDefaultName(CssStringFormatter f)
    {
        // Width comes before Height in the name, and Alfa is not included.
        return f.Format($"Oval {UnitsStringFormats.Length(Width):F0}, {UnitsStringFormats.Length(Height):F0}");
    }
}
