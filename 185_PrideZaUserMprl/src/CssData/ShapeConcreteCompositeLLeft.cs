using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTLeft (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeLLeft(double Bw, double H, double H2, double Bw2, double Bw3, double Bw4, double Hn, double Hc, double Bn2, double L, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{c4b54a5d-a46f-4ab9-8045-d619715bb3fa}");
	public static readonly ShapeConcreteCompositeLLeft Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamLLeft;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
