using System;
using PrideZa.Translation;
namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Double I shape.
/// </summary>
/// <param name="Subshape">Single I shape.</param>
/// <param name="Distance">Distance between the centers of two I parts (mm).</param>
public sealed record ShapeSteelPairI( ShapeSteelI Subshape, [property: XmlProperty( "gap_of_halves", 1268 )] double Distance )
	: ShapeComposed<ShapeSteelI>( Subshape ), ICssShape
{
	/// <summary>
	/// The composed base takes its prefix from TypeName, so changing "2I" also changes this prefix.
	/// </summary>
	protected override string Prefix => TypeName;

	/// <summary>
	/// Static type ID.
	/// </summary>
	public static readonly Guid Id = new Guid( "4b719e6d-a878-468e-8612-7278e11c3e78" );

	/// <summary>
	/// Default record.
	/// </summary>
	public static readonly ShapeSteelPairI Default = new ShapeSteelPairI( ShapeSteelI.Default, 0.0 );

	/// <summary>
	/// Material slot types.
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Type name.
	/// </summary>
	public static readonly string TypeName = "2I";
}
