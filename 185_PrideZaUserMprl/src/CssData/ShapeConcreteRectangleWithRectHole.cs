/*
 * Six-value concrete record with the same fields as the hollow rectangle. It has its own Guid and
 * a type name set directly rather than taken from the translation resources.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteRectangleWithRectHole(double Width, double Height, double ThickLeft,
                                                        double ThickRight, double ThickTop, double ThickBottom)
    : ICssShape
{
    public static readonly Guid Id = new Guid("{dbf5db3e-ed4c-40b3-b14a-e8d5c0333413}");

    public static readonly ShapeConcreteRectangleWithRectHole Default =
        new ShapeConcreteRectangleWithRectHole(0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = "";

    /// <summary>
    /// Like the two-way slab, it returns a fixed name that ignores all six values.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
