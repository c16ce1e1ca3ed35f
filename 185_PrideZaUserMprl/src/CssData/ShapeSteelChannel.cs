using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeSteelChannel(double Width, double Height, double WebThickness, double FlangeThickness, double FlangeTaper, double WebFlangeRadius, double EdgeRadius, bool MirrorZ) : ICssShape
{
	public static readonly Guid Id = new("{1b908b2c-36c3-4d7e-b8af-88b0bff673f4}");
	public static readonly ShapeSteelChannel Default = new(0, 0, 0, 0, 0, 0, 0, false);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.MainSteel };
	public static readonly string TypeName = Resources.UserMprl_RolledU;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"U{UnitsStringFormats.Length(Height):F0}");
}
