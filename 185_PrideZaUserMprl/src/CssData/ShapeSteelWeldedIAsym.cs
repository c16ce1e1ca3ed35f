using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeSteelWeldedIAsym(double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebHeight, double WebPlateThickness, Weld TopFlange, Weld BottomFlange) : ICssShape
{
	public static readonly Guid Id = new("{525cf896-e658-41be-83f5-9d692a2b7696}");
	public static readonly ShapeSteelWeldedIAsym Default = new(0, 0, 0, 0, 0, 0, Weld.None, Weld.None);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Steel, MaterialSlotType.Weld, MaterialSlotType.Weld };
	public static readonly string TypeName = Resources.CssTypeNavigator_iwn;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"Iwn{UnitsStringFormats.Length(WebHeight + TopFlangeThickness + BottomFlangeThickness):F0}x({UnitsStringFormats.Length(TopFlangeWidth):F0}/{UnitsStringFormats.Length(BottomFlangeWidth):F0})");
}
