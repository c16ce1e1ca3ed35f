using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;
using System;

public sealed record ShapeSteelBox2I(ShapeSteelI Subshape) : ShapeComposed<ShapeSteelI>(Subshape), ICssShape, 
    IEquatable<ShapeSteelBox2I>
{
    
	public static readonly Guid Id = Guid.Parse("{c9a13c81-2f1b-4c4d-a300-ed384a6b16b2}");
	/// <summary>
	/// The default holds the same ShapeSteelI.Default object rather than a new subshape.
	/// </summary>
	public static readonly ShapeSteelBox2I Default = new ShapeSteelBox2I(ShapeSteelI.Default);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Any };


    public static readonly string TypeName = Resources.UserMprl_Box2I;

    protected override string Prefix => "Box2I";
}
