namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section IGenerallyFormedAngleSectionCrossSection, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public interface IGenerallyFormedAngleSectionCrossSection
	{
		double Radius { get; set; }

		double Thickness { get; set; }
	}
}
