using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeConcreteIHaunchChamferAssym(double Bbf, double Hbf, double Hbfh, double Bw, double Bwh, double H, double Htfh, double Htf, double Btfl, double Btfr) : ICssShape
{
	public static readonly Guid Id = new("{e3d3afa0-da5f-44e0-a8b3-41a60068156e}");
	public static readonly ShapeConcreteIHaunchChamferAssym Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeIHaunchChamferAssym;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
