using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Thin walled U shape
/// </summary>
public sealed record ShapeThinWalledU(double Width, double Height, double Thickness, double Radius, bool MirrorZ) : ICssShape
{
	/// <summary>
	/// Shape type identifier
	/// </summary>
	public static readonly Guid Id = new("9eb0ce02-5a3f-44e6-9283-1b264d8f9c9b");

	/// <summary>
	/// Default value
	/// </summary>
	public static readonly ShapeThinWalledU Default = new(0, 0, 0, 0, false);

	/// <summary>
	/// MaterialSlotType for Thin walled U
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Shape name
	/// </summary>
	public static readonly string TypeName = "CF U";

	/// <inheritdoc />
	public string GetDefaultName(CssStringFormatter f)
	{
		// Height comes before width, each rounded to a whole number by F0. Thickness, radius and
		// MirrorZ are not part of the name, so such variants collide.
		return f.Format($"CFU{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
	}
}
