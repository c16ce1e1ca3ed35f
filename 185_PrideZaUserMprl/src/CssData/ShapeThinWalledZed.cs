using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Thin walled Zed shape
/// </summary>
public sealed record ShapeThinWalledZed(double Width, double Height, double Thickness, double Radius, double Lip, bool MirrorZ) : ICssShape
{
	/// <summary>
	/// Shape type identifier
	/// </summary>
	public static readonly Guid Id = new("c173754b-fec3-4761-ae39-2807706efa97");

	/// <summary>
	/// Default value
	/// </summary>
	public static readonly ShapeThinWalledZed Default = new(0, 0, 0, 0, 0, false);

	/// <summary>
	/// MaterialSlotType for Thin walled Zed
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Shape name
	/// </summary>
	public static readonly string TypeName = "CF ZED";

	/// <inheritdoc />
	public string GetDefaultName(CssStringFormatter f)
	{
		// The prefix here is "CFZed", not TypeName. Height precedes width, both rounded by F0.
		// Lip, thickness, radius and MirrorZ are omitted, so such variants share a name.
		return f.Format($"CFZed{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
	}
}
