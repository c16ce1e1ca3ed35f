using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeSteelAngle(double Width, double Height, double Thickness, double InnerRadius, double EdgeRadius, bool MirrorY, bool MirrorZ) : ICssShape
{
	public static readonly Guid Id = new("{2b7ff6fe-2b75-4da7-8d70-ddec53049b10}");
	public static readonly ShapeSteelAngle Default = new(0, 0, 0, 0, 0, false, false);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.MainSteel };
	public static readonly string TypeName = Resources.UserMprl_RolledL;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"L{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}
