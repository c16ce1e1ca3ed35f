using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use. Pair of angles, as ShapeSteelPairLt.
/// </summary>
public sealed record ShapeSteelPairLu(ShapeSteelAngle Subshape, [property: XmlProperty( "gap_of_halves", 1268 )] double Distance, [property: XmlProperty( "gap_angle", 3155 )] bool ShortLegUp, bool MirrorY) : ShapeComposed<ShapeSteelAngle>( Subshape ), ICssShape
{
	public static readonly Guid Id = new("{6da5479e-e65d-4e1d-b2b8-2a79ee240713}");
	public static readonly ShapeSteelPairLu Default = new(ShapeSteelAngle.Default, 0.0, false, false);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Any };
	public static readonly string TypeName = "2Lu";

	protected override string Prefix => TypeName;
}
