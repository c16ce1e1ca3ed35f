/*
 * Builds a box section from one steel angle subshape held by ShapeComposed, adding a fixed
 * identity, an unrestricted material slot, a localized type name and the Box4L prefix.
 */
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;
using System;

public sealed record ShapeSteelBox4L(ShapeSteelAngle Subshape) : ShapeComposed<ShapeSteelAngle>(Subshape), ICssShape,
    IEquatable<ShapeSteelBox4L>
{
    
	public static readonly Guid Id = Guid.Parse("{97113596-17a2-4ae3-ba7f-e9ce77e5bdf7}");
	public static readonly ShapeSteelBox4L Default = new ShapeSteelBox4L(ShapeSteelAngle.Default);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Any };


    public static readonly string TypeName = Resources.UserMprl_Box4L;

    /// <summary>
    /// Box2L takes the same angle subshape, so this prefix and Id separate the two.
    /// </summary>
    protected override string Prefix => "Box4L";
}
