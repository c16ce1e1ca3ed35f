using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteTChamfer1 (plainest form).
/// </summary>
public sealed record ShapeConcreteTrevChamferHaunchS(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1) : ICssShape
{
	public static readonly Guid Id = new("{8ac71f26-1f23-4d05-8158-faa7aaa5ddfe}");
	public static readonly ShapeConcreteTrevChamferHaunchS Default = new(0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchS;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
