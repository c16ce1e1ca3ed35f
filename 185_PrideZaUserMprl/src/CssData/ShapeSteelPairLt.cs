using System;
using PrideZa.Translation;
namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Double angle shape.
/// </summary>
/// <param name="Subshape">Single angle shape.</param>
/// <param name="Distance">Distance between the centers of two angle parts (mm).</param>
/// <param name="ShortLegUp">Angle rotation along the Z axis of the shape.</param>
/// <param name="MirrorY">Mirrored shape over the Y axis.</param>
public sealed record ShapeSteelPairLt( ShapeSteelAngle Subshape, [property: XmlProperty( "gap_of_halves", 1268 )] double Distance, [property: XmlProperty( "gap_angle", 3155 )] bool ShortLegUp, bool MirrorY )
	: ShapeComposed<ShapeSteelAngle>( Subshape ), ICssShape
{
	/// <summary>
	/// The composed base takes its prefix from TypeName, so changing "2Lt" also changes this
	/// prefix. Distance, ShortLegUp and MirrorY are kept on the pair, not on the single angle.
	/// </summary>
	protected override string Prefix => TypeName;

	/// <summary>
	/// Static type ID.
	/// </summary>
	public static readonly Guid Id = new Guid( "78576b3d-ecd7-469b-a787-b97018077bd2" );

	/// <summary>
	/// Default record.
	/// </summary>
	public static readonly ShapeSteelPairLt Default = new ShapeSteelPairLt( ShapeSteelAngle.Default, 0.0, false, false );

	/// <summary>
	/// Material slot types.
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Type name.
	/// </summary>
	public static readonly string TypeName = "2Lt";
}
