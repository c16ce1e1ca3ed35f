using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Thin walled circular hollow shape
/// </summary>
public sealed record ShapeThinWalledCircularHollow(double Diameter, double Thickness) : ICssShape
{
	/// <summary>
	/// Shape type identifier
	/// </summary>
	public static readonly Guid Id = new("6cff0c88-7071-480b-83e2-01034180e929");

	/// <summary>
	/// Default value
	/// </summary>
	public static readonly ShapeThinWalledCircularHollow Default = new(0, 0);

	/// <summary>
	/// MaterialSlotType for Thin walled circular hollow
	/// </summary>
	public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];

	/// <summary>
	/// Shape name
	/// </summary>
	public static readonly string TypeName = "CF CHS";

	/// <inheritdoc />
	public string GetDefaultName(CssStringFormatter f)
	{
		// Only the diameter, rounded to a whole number, goes into the name. Two tubes of equal
		// diameter but different thickness therefore get the same default name.
		return f.Format($"CFCHS{UnitsStringFormats.Length(Diameter):F0}");
	}
}
