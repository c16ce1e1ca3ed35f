using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrevResR (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeTrev(double Bbf, double Bw, double Hbf, double Hbfh, double H2, double Htfh, double Hc, double Btf, double L, double R, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{6e2b02bd-ff11-4b66-8393-d2548af6514b}");
	public static readonly ShapeConcreteCompositeTrev Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamTrev;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
