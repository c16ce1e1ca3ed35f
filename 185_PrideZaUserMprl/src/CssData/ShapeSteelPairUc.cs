using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use. Pair of channels, as ShapeSteelPairI.
/// </summary>
public sealed record ShapeSteelPairUc(ShapeSteelChannel Subshape, [property: XmlProperty( "gap_of_halves", 1268 )] double Distance) : ShapeComposed<ShapeSteelChannel>( Subshape ), ICssShape
{
	public static readonly Guid Id = new("{5b7fe403-4a20-4f88-a8b1-b816c0bd9c6b}");
	public static readonly ShapeSteelPairUc Default = new(ShapeSteelChannel.Default, 0.0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Any };
	public static readonly string TypeName = "2Uc";

	protected override string Prefix => TypeName;
}
