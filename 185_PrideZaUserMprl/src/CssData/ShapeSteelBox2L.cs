/*
 * Builds a box section from one steel angle subshape held by ShapeComposed, adding a fixed
 * identity, an unrestricted material slot, a localized type name and the Box2L prefix.
 */
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;
using System;

public sealed record ShapeSteelBox2L(ShapeSteelAngle Subshape) : ShapeComposed<ShapeSteelAngle>(Subshape), ICssShape,
    IEquatable<ShapeSteelBox2L>
{
    
	public static readonly Guid Id = Guid.Parse("{1a504645-4f9b-4cfe-8a5e-420ec0bcd435}");
	public static readonly ShapeSteelBox2L Default = new ShapeSteelBox2L(ShapeSteelAngle.Default);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Any };


    public static readonly string TypeName = Resources.UserMprl_Box2L;

    /// <summary>
    /// Box4L wraps the same subshape type, so only Id, TypeName and Prefix tell the two apart.
    /// </summary>
    protected override string Prefix => "Box2L";
}
