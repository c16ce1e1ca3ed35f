/*
 * Holds the Neg variant of the slab on trapezoidal sheet: same six doubles and static members, but
 * its own Guid and tooltip resource.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary> FT42 </summary>
public sealed record ShapeConcreteRectOnTrapezoidSheetNeg(
    double Width,
    double Height,
    double SheetHeight,
    double SheetWidthA,
    double SheetWidthB,
    double SheetWidthBTot) : ICssShape
{
    public static readonly Guid Id = new("{b5f5cf57-79f8-4207-b35a-9ea9d278374f}");
    public static readonly ShapeConcreteRectOnTrapezoidSheetNeg Default = new(0, 0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
    public static readonly string TypeName = Resources.CssTypeNavigator_TooltipSlabOnTrapezoidSheetNeg;


    /// <summary>
    /// The default name text matches the non-Neg shape, so the name alone does not tell the two
    /// apart.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"Slab on trapezoidal steel sheet {Width.Length():F0}, {Height.Length():F0}");

}
