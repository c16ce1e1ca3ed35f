using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use. The overall height is WebHeight + 2 FlangeThickness, as 171's resource shows it.
/// </summary>
public sealed record ShapeSteelWeldedI(double FlangeWidth, double FlangeThickness, double WebHeight, double WebPlateThickness, Weld TopFlange, Weld BottomFlange) : ICssShape
{
	public static readonly Guid Id = new("{c0392657-6485-48d8-8119-bcf54687b78f}");
	public static readonly ShapeSteelWeldedI Default = new(0, 0, 0, 0, Weld.None, Weld.None);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Steel, MaterialSlotType.Weld, MaterialSlotType.Weld };
	public static readonly string TypeName = Resources.CssTypeNavigator_iw;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"Iw{UnitsStringFormats.Length(WebHeight + 2 * FlangeThickness):F0}x{UnitsStringFormats.Length(FlangeWidth):F0}");
}
