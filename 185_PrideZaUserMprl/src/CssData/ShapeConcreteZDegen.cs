/*
 * Describes a degenerate concrete Z cross-section as an immutable record of eight dimensions. It
 * carries a static identity, an all-zero default and a single concrete material slot.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteZDegen(double Bn, double Hn,double Hc, double L, double Hn2, double Hn3, double Hc2, double R) : ICssShape
{
	public static readonly Guid Id = Guid.Parse("{f77ab40a-3eff-408a-906b-969ac880b255}");
	public static readonly ShapeConcreteZDegen Default = new ShapeConcreteZDegen(0, 0, 0, 0, 0, 0, 0, 0);
	public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
	public static readonly string TypeName = "";

	/// <summary>
	/// Only Hn and Bn reach the name, in that order, each without decimals; the other six
	/// dimensions never appear.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) => f.Format($"ZDegen Shape {UnitsStringFormats.Length(Hn):F0}, {UnitsStringFormats.Length(Bn):F0}");
}
