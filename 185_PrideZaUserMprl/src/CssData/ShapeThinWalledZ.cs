using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Thin walled Z shape
/// </summary>
public sealed record ShapeThinWalledZ(double Width, double Height, double Thickness, double Radius, bool MirrorZ) : ICssShape
{
	/// <summary>
	/// Shape type identifier
	/// </summary>
	public static readonly Guid Id = new("e1685f04-179f-4c66-a53a-fed6528bfe14");

	/// <summary>
	/// Default value
	/// </summary>
	public static readonly ShapeThinWalledZ Default = new(0, 0, 0, 0, false);

	/// <summary>
	/// MaterialSlotType for Thin walled Z
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Shape name
	/// </summary>
	public static readonly string TypeName = "CF Z";

	/// <inheritdoc />
	public string GetDefaultName(CssStringFormatter f)
	{
		// Height precedes width, both shown with no decimals. Sections differing only in
		// thickness, radius or MirrorZ get the same default name, so it is not unique.
		return f.Format($"CFZ{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
	}
}
