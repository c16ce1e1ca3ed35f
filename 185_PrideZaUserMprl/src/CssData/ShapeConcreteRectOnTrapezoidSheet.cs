/*
 * Holds a concrete slab on trapezoidal steel sheet as an immutable record of six doubles, with
 * static identifier, default, material and name data.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary> FT18  </summary>
public sealed record ShapeConcreteRectOnTrapezoidSheet(
    double Width,
    double Height,
    double SheetHeight,
    double SheetWidthA,
    double SheetWidthB,
    double SheetWidthBTot)
    : ICssShape
{
    public static readonly Guid Id = new("{e2ea9364-ca58-45eb-8750-a38eea642b13}");
    public static readonly ShapeConcreteRectOnTrapezoidSheet Default = new(0, 0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
    public static readonly string TypeName = Resources.CssTypeNavigator_TooltipSlabOnTrapezoidSheet;


    /// <summary>
    /// Only Width and Height reach the name, each passed through Length() and shown with no
    /// decimals.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"Slab on trapezoidal steel sheet {Width.Length():F0}, {Height.Length():F0}");
}
