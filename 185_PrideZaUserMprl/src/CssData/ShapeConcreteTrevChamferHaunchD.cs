using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteTChamfer2 (plainest form).
/// </summary>
public sealed record ShapeConcreteTrevChamferHaunchD(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1, double Bwh2) : ICssShape
{
	public static readonly Guid Id = new("{a117f9dc-b5b3-4579-b61a-1a0f78b9f841}");
	public static readonly ShapeConcreteTrevChamferHaunchD Default = new(0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeTrevChamferHaunchD;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
