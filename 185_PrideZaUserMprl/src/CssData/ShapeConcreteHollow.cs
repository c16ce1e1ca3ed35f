using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteOHollow (plainest form).
/// </summary>
public sealed record ShapeConcreteHollow(double D, double T, double Alfa) : ICssShape
{
	public static readonly Guid Id = new("{5a6051c6-aa48-4898-9926-115d823c8e3e}");
	public static readonly ShapeConcreteHollow Default = new(0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = "";

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
