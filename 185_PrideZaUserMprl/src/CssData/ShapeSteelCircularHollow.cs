using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeSteelCircularHollow(double Diameter, double Thickness) : ICssShape
{
	public static readonly Guid Id = new("{5787179c-5261-4018-bc21-2773c4f6360c}");
	public static readonly ShapeSteelCircularHollow Default = new(0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.MainSteel };
	public static readonly string TypeName = Resources.UserMprl_RolledChs;

	public string GetDefaultName(CssStringFormatter f) => f.Format($"CHS{UnitsStringFormats.Length(Diameter):F0}x{UnitsStringFormats.Length(Thickness):F0}");
}
