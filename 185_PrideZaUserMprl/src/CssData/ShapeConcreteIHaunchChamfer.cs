#nullable enable

using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Has one dimension more than the haunched record, Bwh, but the default name uses only H, Bw and
/// Bbf, so shapes differing elsewhere share a name.
/// </summary>
public sealed record ShapeConcreteIHaunchChamfer(double Bbf, double Hbf, double Hbfh, double Bw, double H, double Htfh, double Htf, double Btf, double Bwh) : ICssShape
{
	/// <inheritdoc/>
	public string GetDefaultName(CssStringFormatter f) =>
		f.Format($"I Shape with haunch {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bw):F0}, {UnitsStringFormats.Length(Bbf):F0}");

	public static readonly Guid Id = Guid.Parse("{3622f208-386a-4e5d-91fd-cf69e00f1ab9}");

	public static readonly ShapeConcreteIHaunchChamfer Default = new(0, 0, 0, 0, 0, 0, 0, 0, 0);

	public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

	public static readonly string TypeName = Resources.CssTypeNavigator_TooltipBeamShapeIHaunchChamfer;
};
