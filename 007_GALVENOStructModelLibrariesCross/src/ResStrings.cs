namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// Texts of the cross-section library (its string resources).
	/// </summary>
	internal static class ResStrings
	{
		/// <summary>
		/// Name of the plate thickness a user adds to the table of steel plate thicknesses.
		/// </summary>
		internal static string TableDefaultUserSteelPlateThickness
		{
			get { return "User steel plate thickness"; }
		}
	}
}
