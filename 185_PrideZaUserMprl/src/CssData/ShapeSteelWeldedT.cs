using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeSteelWeldedT(double FlangeWidth, double FlangeThickness, double WebHeight, double WebPlateThickness, bool MirrorY, Weld Flange) : ICssShape
{
	public static readonly Guid Id = new("{1a25079f-bc06-419d-af3e-d0ab64622b26}");
	public static readonly ShapeSteelWeldedT Default = new(0, 0, 0, 0, false, Weld.None);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Steel, MaterialSlotType.Weld };
	public static readonly string TypeName = Resources.CssTypeNavigator_tw;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"Tw{UnitsStringFormats.Length(WebHeight + FlangeThickness):F0}x{UnitsStringFormats.Length(FlangeWidth):F0}");
}
