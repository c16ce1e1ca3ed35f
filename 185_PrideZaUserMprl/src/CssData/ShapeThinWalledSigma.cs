using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Thin walled sigma shape
/// </summary>
public sealed record ShapeThinWalledSigma(double Width, double Height, double Thickness, double Radius, double EdgeWebPartHeight,
	double MidWebHeight, double WebFoldDepth, double Lip, bool MirrorZ) : ICssShape
{
	/// <summary>
	/// Shape type identifier
	/// </summary>
	public static readonly Guid Id = new("5551ce4b-cbe5-4c0d-b416-9d5e4f72b6a2");

	/// <summary>
	/// Default value
	/// </summary>
	public static readonly ShapeThinWalledSigma Default = new(0, 0, 0, 0, 0, 0, 0, 0, false);

	/// <summary>
	/// MaterialSlotType for Thin walled sigma
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Shape name
	/// </summary>
	public static readonly string TypeName = "CF Sigma";

	/// <inheritdoc />
	public string GetDefaultName(CssStringFormatter f)
	{
		// Height comes before width, each formatted with no decimals. Thickness, radius, web,
		// fold, lip and mirror values are left out, so sections differing only in those share one
		// default name.
		return f.Format($"CFSigma{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
	}
}
