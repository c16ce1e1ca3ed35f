using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrevResI1 (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeTrevResI(double Bbf, double Bbfh, double Bbfh2, double Hbf, double Hbf2, double Hbf3, double Bw, double H2, double Hc, double L, double R, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{93a3036a-09ca-4c56-8cb8-a07311120e81}");
	public static readonly ShapeConcreteCompositeTrevResI Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamTrevResI;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
