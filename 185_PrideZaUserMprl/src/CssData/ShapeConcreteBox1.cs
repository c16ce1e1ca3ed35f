using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup; parameters in the order and with the names 171's SMConvert and resources (and 120's MprlConvert) use.
/// </summary>
public sealed record ShapeConcreteBox1(double Bw, double Bw2, double Bw3, double H2, double C, double C2, double Htf, double Htf2, double Hf, double Hf2, double O) : ICssShape
{
	public static readonly Guid Id = new("{480b9160-9b46-4943-8d44-6d16871f13eb}");
	public static readonly ShapeConcreteBox1 Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeBox1;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
