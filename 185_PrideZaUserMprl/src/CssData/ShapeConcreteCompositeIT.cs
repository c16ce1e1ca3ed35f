using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeIgenT (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeIT(double Bbf, double Hbf, double Hbfh, double Bw, double H2, double Htfh, double Htf, double Btf, double Hc, double L, double R, double Hn, double Bn, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{472b8a2c-633b-44a3-a2ce-0f71420e4e4f}");
	public static readonly ShapeConcreteCompositeIT Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamShapeIT;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
