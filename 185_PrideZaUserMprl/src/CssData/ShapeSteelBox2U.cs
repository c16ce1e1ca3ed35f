/*
 * Builds a box section from one steel channel subshape held by ShapeComposed, adding a fixed
 * identity, an unrestricted material slot, a localized type name and the Box2U prefix.
 */
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;
using System;

public sealed record ShapeSteelBox2U(ShapeSteelChannel Subshape) : ShapeComposed<ShapeSteelChannel>(Subshape), ICssShape,
    IEquatable<ShapeSteelBox2U>
{
    
	public static readonly Guid Id = Guid.Parse("{8c0c0f17-cca1-429a-9b39-6a4f1be226d3}");
	/// <summary>
	/// The default holds the same ShapeSteelChannel.Default object rather than a new subshape.
	/// </summary>
	public static readonly ShapeSteelBox2U Default = new ShapeSteelBox2U(ShapeSteelChannel.Default);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Any };


    public static readonly string TypeName = Resources.UserMprl_Box2U;

    protected override string Prefix => "Box2U";
}
