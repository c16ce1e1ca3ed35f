using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrevResR1 (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeRResT1(double Bbf, double Bbfh, double Bw, double Hbf, double Hbfh, double H2, double Bc2, double H3, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{42a51356-3ab2-48a1-aaa6-0b27a45c66b2}");
	public static readonly ShapeConcreteCompositeRResT1 Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamRResT1;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
