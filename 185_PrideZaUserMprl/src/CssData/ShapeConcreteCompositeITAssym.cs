using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeIgenT (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeITAssym(double Bbf, double Hbf, double Hbfh, double Bw, double H2, double Htfh, double Htf, double Btf, double Hc, double L, double R, double Hn, double Bn, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{0ca31d8a-e847-4f03-ae56-1140f22e375a}");
	public static readonly ShapeConcreteCompositeITAssym Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamShapeITAssym;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
