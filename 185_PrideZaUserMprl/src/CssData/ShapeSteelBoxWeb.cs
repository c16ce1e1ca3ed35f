using PrideZa.Translation;
using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Web box shape.
/// </summary>
/// <param name="TopFlangeWidth">Width of the top flange (mm).</param>
/// <param name="TopFlangeThickness">Thickness of the top flange (mm).</param>
/// <param name="BottomFlangeWidth">Width of the bottom flange (mm).</param>
/// <param name="BottomFlangeThickness">Thickness of the bottom flange (mm).</param>
/// <param name="WebThickness">Thickness of webs (mm).</param>
/// <param name="FlangeDistance">Distance between flanges (mm).</param>
/// <param name="MirrorY">Mirrored shape over the Y axis.</param>
public sealed record ShapeSteelBoxWeb(
		[property: SinceTranslationVersion(3)][property: XmlProperty("top_flange_width", 2273)]
		double TopFlangeWidth,
		[property: SinceTranslationVersion(3)][property: XmlProperty("top_flange_thickness", 2275)]
		double TopFlangeThickness,
		[property: SinceTranslationVersion(3)][property: XmlProperty("bottom_flange_width", 2273)]
		double BottomFlangeWidth,
		[property: SinceTranslationVersion(3)][property: XmlProperty("bottom_flange_thickness", 2275)]
		double BottomFlangeThickness,
		[property: SinceTranslationVersion(0)][property: XmlProperty("web_thickness", 2275)]
		double WebThickness,
		[property: SinceTranslationVersion(0)][property: XmlProperty("flange_distance", 1268)]
		double FlangeDistance,
		[property: System.ComponentModel.DefaultValue(false)]
		[property: SinceTranslationVersion(0)][property: XmlProperty("mirror_y", 1628)]
		bool MirrorY,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_01", 8062)]
		Weld TopLeft,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_02", 8062)]
		Weld TopRight,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_03", 8062)]
		Weld BottomLeft,
		[property: SinceTranslationVersion(0)][property: XmlProperty("edge_weld_04", 8062)]
		Weld BottomRight)
	: ICssShape
{
	/// <summary>
	/// Static type ID.
	/// </summary>
	public static readonly Guid Id = new Guid( "4d215235-4c4e-40f2-8a51-7ba83b69f0cd" );

	/// <summary>
	/// Default record.
	/// </summary>
	public static readonly ShapeSteelBoxWeb Default = new ShapeSteelBoxWeb( 0, 0, 0, 0, 0, 0, false, Weld.None, Weld.None, Weld.None, Weld.None );

	/// <summary>
	/// Material slot types.
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[5]
	{
			MaterialSlotType.Steel,
			MaterialSlotType.Weld,
			MaterialSlotType.Weld,
			MaterialSlotType.Weld,
			MaterialSlotType.Weld
	};

	// Index into MaterialSlots for the top-left weld. Slot 0 holds the steel, so the four weld
	// slots run from 1 to 4.
	public const int TopLeftWeldSlot = 1;

	// Index of the top-right weld material. It must point at a Weld entry of MaterialSlots.
	public const int TopRightWeldSlot = 2;

	// Index of the bottom-left weld material. Keep it in step with the order of the MaterialSlots
	// entries.
	public const int BottomLeftWeldSlot = 3;

	// Index of the bottom-right weld material. This is the last entry of the five-element
	// MaterialSlots array.
	public const int BottomRightWeldSlot = 4;

	/// <summary>
	/// Type name.
	/// </summary>
	public static readonly string TypeName = Resources.UserMprl_BoxWeb;

	// Built from web thickness, then top and bottom flange widths, each converted by
	// UnitsStringFormats.Length with no decimals. If these come out as 10, 200 and 300, the text
	// is BoxWeb10x(200/300). Flange thicknesses, flange distance, welds and mirroring are left
	// out, so such variants share one default name.
	public string GetDefaultName( CssStringFormatter f ) => f.Format( $"BoxWeb{UnitsStringFormats.Length( WebThickness ):F0}x({UnitsStringFormats.Length( TopFlangeWidth ):F0}/{UnitsStringFormats.Length( BottomFlangeWidth ):F0})" );
}
