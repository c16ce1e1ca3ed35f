using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteO (plainest form).
/// </summary>
public sealed record ShapeConcreteOctagon(double Diameter, double Alfa) : ICssShape
{
	public static readonly Guid Id = new("{97ae1a99-8338-4318-9c68-b78b04952e42}");
	public static readonly ShapeConcreteOctagon Default = new(0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = "";

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
