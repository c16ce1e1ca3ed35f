using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeConcreteBox(double Bw, double Bw2, double Bw3, double H2, double C, double C2, double Htf, double Hf, double Hf2, double O) : ICssShape
{
	public static readonly Guid Id = new("{c886e94b-dcc6-4dac-930e-b3077944bd75}");
	public static readonly ShapeConcreteBox Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeBox;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
