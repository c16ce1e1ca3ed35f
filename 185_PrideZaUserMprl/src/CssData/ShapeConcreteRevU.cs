/*
 * Holds a concrete inverted U section as an immutable record of five doubles, with static
 * identifier, default, material and name data.
 */
using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary> FT11 </summary>
public sealed record ShapeConcreteRevU(
    double H,
    double B,
    double Tl,
    double Tr,
    double Tb)
    : ICssShape
{
    public static readonly Guid Id = new("{2bfb18b8-045d-4670-a4b7-adf9559e7ec4}");
    public static readonly ShapeConcreteRevU Default = new(0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
    public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeRevU;


    /// <summary>
    /// Only H and B appear in the name; Tl, Tr and Tb are left out.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CCSS inv U {H.Length():F0}, {B.Length():F0}");

}
