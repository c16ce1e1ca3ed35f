using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteIZDegen (the degenerated beam shapes) (plainest form).
/// </summary>
public sealed record ShapeConcreteIrevDegenAdd(double Bn, double Bn3, double Hn, double Hc, double L, double Hn2, double Hc2, double Hc3, double R) : ICssShape
{
	public static readonly Guid Id = new("{ee4ae924-6271-45a8-bc2c-584bddb195ea}");
	public static readonly ShapeConcreteIrevDegenAdd Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeIrevDegenAdd;

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
