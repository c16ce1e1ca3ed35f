using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeIgenT (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeChamfAssym(double Bbf, double Hbf, double Hbfh, double Bw, double H2, double Htfh, double Htf, double Btf, double Hc, double L, double R, double Hn, double Bn, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{279d1e0f-b219-4fb1-a9bd-92fadd4b37e1}");
	public static readonly ShapeConcreteCompositeChamfAssym Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamShapeChamfAssym;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
