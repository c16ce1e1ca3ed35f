#nullable enable

using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Parameter order differs from the chamfer record, so positional calls are not interchangeable
/// between the two.
/// </summary>
public sealed record ShapeConcreteIHaunched(double Btf, double Bbf, double H, double Htf, double Hbf, double Bw, double Htfh, double Hbfh) : ICssShape
{
	/// <inheritdoc/>
	public string GetDefaultName(CssStringFormatter f) =>
		f.Format($"I Shape with haunch {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bw):F0}, {UnitsStringFormats.Length(Bbf):F0}");

	public static readonly System.Guid Id = Guid.Parse("{d0a092a5-748c-491e-a5d5-de9dfaf188db}");

	public static readonly ShapeConcreteIHaunched Default = new(0, 0, 0, 0, 0, 0, 0, 0);

	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	public static readonly string TypeName = Resources.CssTypeNavigator_ihaunch;
};
