using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeIgenT (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeChamf(double Bbf, double Hbf, double Hbfh, double Bw, double H2, double Htfh, double Htf, double Btf, double Hc, double L, double R, double Hn, double Bn, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{8259d1d9-9b94-423b-a0d6-ceedabdefa19}");
	public static readonly ShapeConcreteCompositeChamf Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamShapeChamf;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
