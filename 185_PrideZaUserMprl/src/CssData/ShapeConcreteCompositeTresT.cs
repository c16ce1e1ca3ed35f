using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrevResR (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeTresT(double Bbf, double Bw, double Hbf, double Hbfh, double H2, double Htfh, double Hc, double Btf, double L, double R, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{1c24a62a-7960-475d-a2ae-ebe106808164}");
	public static readonly ShapeConcreteCompositeTresT Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamTresT;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
