/*
 * Two-value concrete record with the shared static members, whose type name is set directly rather
 * than taken from the translation resources.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteRectangleTwoWaySlab(double Width, double Height) : ICssShape
{
    public static readonly Guid Id = new Guid("{367790DD-EE7A-4E71-90FD-D482EBA78AF9}");
    public static readonly ShapeConcreteRectangleTwoWaySlab Default = new ShapeConcreteRectangleTwoWaySlab(0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = "";

    /// <summary>
    /// The name is fixed text, the same for every instance whatever its Width and Height.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
