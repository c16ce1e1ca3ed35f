using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin (ShapeConcreteBox's dimensions with H3 and the phases, as ShapeConcreteCompositeBox1 is ShapeConcreteBox1's) (plainest form). Default has Phase2 = 1, as its kin's.
/// </summary>
public sealed record ShapeConcreteCompositeBox(double Bw, double Bw2, double Bw3, double H2, double C, double C2, double Htf, double Hf, double Hf2, double O, double H3, int Phase1, int Phase2) : ICssShape
{
	public static readonly Guid Id = new("{eeecda56-32e1-4645-a6a6-08d7696be38f}");
	public static readonly ShapeConcreteCompositeBox Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete, MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipCompositeBeamBox;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
