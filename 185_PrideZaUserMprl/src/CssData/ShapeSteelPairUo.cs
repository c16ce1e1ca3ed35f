using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use. Pair of channels, as ShapeSteelPairI.
/// </summary>
public sealed record ShapeSteelPairUo(ShapeSteelChannel Subshape, [property: XmlProperty( "gap_of_halves", 1268 )] double Distance) : ShapeComposed<ShapeSteelChannel>( Subshape ), ICssShape
{
	public static readonly Guid Id = new("{34ede858-cf81-4d6f-b342-4cf2aa381a4c}");
	public static readonly ShapeSteelPairUo Default = new(ShapeSteelChannel.Default, 0.0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Any };
	public static readonly string TypeName = "2Uo";

	protected override string Prefix => TypeName;
}
