#nullable enable

using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Positional parameter order sets the constructor and Deconstruct order, so reordering breaks
/// positional callers.
/// </summary>
public sealed record ShapeConcreteI(double H, double Bh, double Bs, double Ts, double Th, double Tw) : ICssShape
{
	/// <inheritdoc/>
	public string GetDefaultName(CssStringFormatter f) =>
		f.Format($"I Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bh):F0}");

	public static readonly Guid Id = Guid.Parse("{77691a10-49f7-4126-ac1a-57f85829b4f5}");

	public static readonly ShapeConcreteI Default = new(0, 0, 0, 0, 0, 0);

	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	/// <summary>
	/// Read once at type initialization, so a later change of UI culture does not change this text.
	/// </summary>
	public static readonly string TypeName = Resources.CssTypeNavigator_ishape;
};
