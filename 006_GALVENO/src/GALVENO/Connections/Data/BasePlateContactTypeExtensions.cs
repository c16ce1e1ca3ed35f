namespace GALVENO.Connections.Data;


using SyneLin.Connections.Data;


/// <summary>
/// <see cref="BasePlateContactType"/> extension methods
/// </summary>
public static class BasePlateContactTypeExtensions
{
	/// <summary>
	/// Returns true if given base plate contact type is <see cref="BasePlateContactType.Mortar"/> and underlying gap for appropriate contact type is greater than 0
	/// </summary>
	public static bool IsMortarContactTypeWithNonZeroGrout(this BasePlateContactType contactType, double groutThickness)
	{
		// Mortar with zero or negative grout thickness returns false, as if there were no grout
		// layer; the comparison goes through IsGreater rather than a plain greater-than.
		return contactType == BasePlateContactType.Mortar && groutThickness.IsGreater(0);
	}

	/// <summary>
	/// Returns true if <paramref name="basePlateContact"/> is <see cref="BasePlateContactType.Gap"/>.
	/// </summary>
	public static bool IsBasePlateContactGap(this BasePlateContactType basePlateContact)
	{
		// Only Gap matches; Mortar with a thin grout layer is not a gap here.
		return basePlateContact == BasePlateContactType.Gap;
	}
}
