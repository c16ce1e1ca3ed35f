using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrevResR (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeRResT(double Bbf, double Bw, double Hbf, double Hbfh, double H2, double Htfh, double Hc, double Btf, double L, double R, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{ed30fbec-71be-4110-8bc3-d1f2e7871c82}");
	public static readonly ShapeConcreteCompositeRResT Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamRResT;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
