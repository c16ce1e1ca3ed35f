namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Drawing units
	/// </summary>
	public enum DwgUnit
	{
		Inches,
		Feet,
		Miles,
		Millimeters,
		Centimeters,
		Meters,
		Kilometers,
		/// <summary>
		/// Unitless is a real unit choice, distinct from NotSupported.
		/// </summary>
		Unitless,

		/// <summary>
		/// Unit is not supported, probably when reading the file.
		/// </summary>
		NotSupported
	}
}
