using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Written for ShapeIdsLookup, which names it; no file gives its parameters, so it takes those of its nearest kin ShapeConcreteOval (plainest form).
/// </summary>
public sealed record ShapeConcreteEllipse(double Width, double Height, double Alfa) : ICssShape
{
	public static readonly Guid Id = new("{58699361-f055-4b1d-8da2-296fb1182864}");
	public static readonly ShapeConcreteEllipse Default = new(0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };
	public static readonly string TypeName = "";

	public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
}
