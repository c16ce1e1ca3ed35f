using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteCompositeTrapezoid (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositePlate(double Bb, double Bt, double H2, double Hc, double L, double R, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{c0f378cb-538c-408e-a428-4af01a7dd7fb}");
	public static readonly ShapeConcreteCompositePlate Default = new(0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamPlate;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
