using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Triangle box shape.
/// </summary>
/// <param name="Height">Total height of the section (mm).</param>
/// <param name="Width">Web plate width (mm).</param>
/// <param name="FlangeThickness">Thickness of flanges (mm).</param>
/// <param name="WebThickness">Thickness of webs (mm).</param>
/// <param name="WebDistance">Web plate distance (mm).</param>
/// <param name="MirrorY">Mirrored shape over the Y axis.</param>
public sealed record ShapeSteelBoxTriangle(
		[property: SinceTranslationVersion(3)][property: XmlProperty("height", 2271)]
		double Height,
		[property: SinceTranslationVersion(3)][property: XmlProperty("width", 2271)]
		double Width,
		[property: SinceTranslationVersion(3)][property: XmlProperty("flange_thickness", 2272)]
		double FlangeThickness,
		[property: SinceTranslationVersion(0)][property: XmlProperty("web_thickness", 2272)]
		double WebThickness,
		[property: SinceTranslationVersion(3)][property: XmlProperty("web_distance", 2271)]
		double WebDistance,
		[property: System.ComponentModel.DefaultValue(false)]
		[property: SinceTranslationVersion(0)][property: XmlProperty("mirror_y", 1628)]
		bool MirrorY,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_01", 8062)]
		Weld TopLeft,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_02", 8062)]
		Weld TopRight,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_03", 8062)]
		Weld Bottom)
	: ICssShape
{
	/// <summary>
	/// Static type ID.
	/// </summary>
	public static readonly Guid Id = new Guid( "9fb0d176-ef91-4950-ae44-8e30b647f474" );

	/// <summary>
	/// Default record.
	/// </summary>
	public static readonly ShapeSteelBoxTriangle Default = new ShapeSteelBoxTriangle( 0, 0, 0, 0, 0, false, Weld.None, Weld.None, Weld.None );

	/// <summary>
	/// Material slot types.
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[4]
	{
			MaterialSlotType.Steel,
			MaterialSlotType.Weld,
			MaterialSlotType.Weld,
			MaterialSlotType.Weld
	};

	/// <summary>
	/// Index into MaterialSlots for the top-left weld. Slot 0 holds the steel, so weld slots start
	/// at 1. Each index must point at a Weld entry of that array.
	/// </summary>
	public const int TopLeftWeldSlot = 1;

	/// <summary>
	/// Index of the top-right weld material. Keep it in step with the order of the MaterialSlots
	/// entries.
	/// </summary>
	public const int TopRightWeldSlot = 2;

	/// <summary>
	/// Index of the bottom weld material. This is the last entry of the four-element MaterialSlots
	/// array.
	/// </summary>
	public const int BottomWeldSlot = 3;

	/// <summary>
	/// Type name.
	/// </summary>
	public static readonly string TypeName = Resources.UserMprl_BoxTriangle;

	/// <summary>
	/// Built from height, web plate width and web distance, each converted by
	/// UnitsStringFormats.Length and shown with no decimals. If these come out as 300, 200 and 150,
	/// the text is BoxTriangle300x(200/150). Thicknesses, welds and mirroring are left out, so
	/// sections differing only in those get the same default name.
	/// </summary>
	public string GetDefaultName( CssStringFormatter f ) => f.Format( $"BoxTriangle{UnitsStringFormats.Length( Height ):F0}x({UnitsStringFormats.Length( Width ):F0}/{UnitsStringFormats.Length( WebDistance ):F0})" );
}
