/*
 * Immutable two-value record for a solid concrete rectangle. It carries the shared static
 * identity, a zero default, a single concrete material slot and a localized type name.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteRectangle(double Width, double Height) : ICssShape
{
    public static readonly Guid Id = new Guid("{51B7F95C-890B-43EA-BED7-D00EFBEE85DB}");
    public static readonly ShapeConcreteRectangle Default = new ShapeConcreteRectangle(0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_rectangle;

    public string GetDefaultName(CssStringFormatter f)
    {
        // Unlike the oval, this name puts Height before Width, so its first number comes from
        // Height.
        return f.Format($"Rectangle {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
    }
}
